/*
 * Collects candidate lead links from the page shown in the embedded browser and turns them into
 * session targets. Matching elements are gathered first and their outer HTML is copied into
 * OuterHtmls in the same order as the returned list. Each copy is then parsed offline to read its
 * first link's address and text, and new entries are added until the session's target limit is
 * reached. Whatever the outcome, the result table's column widths are reapplied on the UI thread
 * afterwards.
 */
using AngleSharp.Html.Dom;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using WebView2.DevTools.Dom;
using HtmlElement = WebView2.DevTools.Dom.HtmlElement;

namespace Obsalin
{
    public partial class FrmVanskyCom : FrmWithCallBack
    {
        public async Task<List<HtmlElement>> GetList()
        {
            // The step number is updated as the work advances so that the exception log reports
            // how far the method got.
            int stepNumber = 0;
            List<HtmlElement> res = new List<HtmlElement>();
            try
            {
                stepNumber = 1;
                Session.LastProcess = ClsRE.ProcessGetList;
                // The list is cleared because the loop below reads OuterHtmls by position and
                // expects entry i to belong to res[i].
                OuterHtmls.Clear();
                stepNumber = 2;
                // This waits up to 30000 ms for matching elements.
                var htmlelements = await WebView2Helper.WaitElementsSafe(Driver, ClsRE.FilterLink, true, 30000);
                if (htmlelements.Length > 0)
                {
                    foreach (var element in htmlelements)
                    {
                        var outerHtml = await element.GetOuterHtmlAsync();
                        if (!string.IsNullOrEmpty(outerHtml))
                        {
                            OuterHtmls.Add(outerHtml);
                            res.Add(element);
                        }
                    }
                }
                stepNumber = 3;
                if (res.Count == 0)
                {
                    AddLog(CT.Current.NoResultStop, ClsRE.Warning, true);
                    return res;
                }
                stepNumber = 4;
                int index = 0;
                foreach (var targethtml in res)
                {
                    stepNumber = 5;
                    if (Session.Targets.Count >= Session.TargetLimit) break; // keluar jika sudah mencapai target limit
                    stepNumber = 6;
                    string text = "";
                    // This parses the saved HTML string, so reading the link's attribute and text
                    // needs no further calls into the page.
                    var document = Parser.ParseDocument(OuterHtmls[index]);
                    index++;
                    stepNumber = 7;
                    var links = document.GetElementsByTagName(ClsRE.TabLink);
                    if (links.Length > 0)
                    {
                        stepNumber = 8;
                        string url = links[0].GetAttribute(ClsRE.AttHref);
                        stepNumber = 9;
                        if (links[0].TextContent != null)
                        {
                            text = links[0].TextContent;
                        }
                        stepNumber = 10;
                        if (!string.IsNullOrEmpty(text) && url != null)
                        {
                            var target = new ModelTargetSementara();
                            // The external id is the last SepSlash segment of the URL, cut before
                            // its first SepDot.
                            target.ExtId = url.Split(ClsRE.SepSlash, StringSplitOptions.None).Last().Split(ClsRE.SepDot, StringSplitOptions.None).First();
                            // A target is added only when no existing target satisfies
                            // target.Found, which keeps repeated links out.
                            if (Session.Targets.Where(target.Found).Count() == 0)
                            {
                                // URLs not starting with UrlUtama are treated as relative and get
                                // UrlUtama plus SepUrl put in front.
                                Session.Targets.Add(new LeadTarget(target.ExtId, text, url.StartsWith(UrlUtama) ? url : UrlUtama + ClsRE.SepUrl + url, ToolCode, Session.SearchKeyword));
                            }
                        }
                    }
                }
                // The update time is not set when nothing was found, because of the early return,
                // or when an exception occurs.
                Session.LastUpdate = DateTime.Now;
            }
            catch (Exception ex)
            {
                AddLog(string.Format(ClsRE.ExceptionStep, stepNumber, ex.Message), ClsRE.Error, true);
            }
            finally
            {
                // The finally block runs on every exit path, including the early return, so the
                // column widths are always applied.
                MyTargetLimitingSafety safety = new MyTargetLimitingSafety();
                safety.Form = this;
                safety.tabRes = new TabResult();
                safety.tabRes.Name = 250;
                safety.tabRes.Phone = 150;
                safety.tabRes.Email = 130;
                safety.tabRes.Search = 130;
                safety.tabRes.Country = 130;
                safety.tabRes.Address = 100;
                base.Invoke(new Action(safety.ApplyTabResult));
            }
            return res;
        }
    }
}
