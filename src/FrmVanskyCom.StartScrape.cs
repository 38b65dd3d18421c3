/*
 * Starts a new run from the form's inputs. It first checks that a list was chosen. It then copies
 * the category, limit, debug and image options into the session, clears the log, results and
 * targets, records the ticked lists, locks the inputs and resets the counters. Finally it marks
 * the session as processing, turns on the save timers, writes the session and asks the browser for
 * a driver, whose arrival OnDriverInitiated handles. Any failure is logged with the step reached
 * and the run is ended through Finishing.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;
using Microsoft.Web.WebView2.Core;
using Sunny.UI;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using System.Runtime.CompilerServices;

namespace Obsalin
{
    public partial class FrmVanskyCom : FrmWithCallBack
    {
        private async void StartScrape()
        {
            int step = 0;
            try
            {
                step = 1;
                // An empty list selector stops here before anything changes.
                if (string.IsNullOrEmpty(SaveToList.Text))
                {
                    base.ShowWarningDialog(CT.Current.SelectListBeforeStart, false);
                    return;
                }
                step = 2;
                this.BtnProses.Enabled = false;
                step = 3;
                Session.Category = this.Category.Text;
                // A non-numeric limit is replaced with the saved limit before it is converted.
                if (!StringHelper.IsNumber(LimitResults.Text)) LimitResults.Text = Session.TargetLimit.ToString();
                Session.TargetLimit = Convert.ToInt32(this.LimitResults.Text);
                Session.IsDebug = IsDebug.Checked;
                Session.IsLoadImage = IsLoadImages.Checked;
                step = 4;
                Session.LastProcess = Module1.SERT("", 2007927607);
                AddLog(CT.Current.Starting, Module1.SERT("", 1983530378), true);
                // The late-bound call is built once and kept in MenuCallSite for later runs.
                if (MenuCallSite.Site == null)
                {
                    MenuCallSite.Site = CallSite<Action<CallSite, object, Account, string>>.Create(
                        Microsoft.CSharp.RuntimeBinder.Binder.InvokeMember(
                            CSharpBinderFlags.ResultDiscarded,
                            Module1.SERT("⅟Ⅹⅸ⅁ⅩⅢⅹ⅘ⅣⅣⅠⅸⅥⅼ", 737616140),
                            null,
                            typeof(FrmVanskyCom),
                            new[]
                            {
                                CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.None, null),
                                CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.UseCompileTimeType, null),
                                CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.UseCompileTimeType | CSharpArgumentInfoFlags.Constant, null)
                            }));
                }
                // Invokes that member late-bound on FrmMenu with the account and a constant
                // string, discarding any result.
                MenuCallSite.Site.Target(MenuCallSite.Site, FrmMenu, this.Account, Module1.SERT("冁", 596332977));
                Log.ClearData();
                Result.ClearData();
                // With the targets cleared, OnDriverInitiated gathers list pages again rather than
                // treating the run as resumed.
                Session.Targets.Clear();
                if (LimitResults.Text == Module1.SERT("\uEC74", 2113924164))
                {
                    LimitResults.Text = Module1.SERT("\uF7B9\uF7B8", 398653320);
                }
                Session.SearchKeyword = "";
                Session.Category = Category.Text;
                Session.TargetLimit = Convert.ToInt32(LimitResults.Text);
                // Ids come from the ticked nodes' Name and names from their Text. The root node's
                // empty Name is skipped when saving.
                Session.ListIds = SaveToList.Nodes.Descendants().Where((TreeNode n) => n.Checked)
                    .Select((TreeNode n) => n.Name)
                    .ToList<string>();
                Session.ListIdsStr = SaveToList.Nodes.Descendants().Where((TreeNode n) => n.Checked)
                    .Select((TreeNode n) => n.Text)
                    .ToList<string>();
                Session.IsDebug = IsDebug.Checked;
                Category.Enabled = false;
                LimitResults.Enabled = false;
                SaveToList.Enabled = false;
                BtnAddList.Enabled = false;
                BtnRefreshList.Enabled = false;
                BtnOtherOptions.Enabled = false;
                BtnActions.Enabled = false;
                Progres.Visible = false;
                BtnExportToExcel.Visible = Result.Datas.Count > 0;
                Session.Page = 1;
                Session.ScrollKe = 1;
                // This must be set before the driver arrives, because OnDriverInitiated does
                // nothing unless IsProcessing is true.
                Session.IsProcessing = true;
                Session.IsStopScroll = false;
                BtnProses.Text = CT.Current.Stop;
                Session.JmlInsert = 0;
                Session.JmlUpdate = 0;
                Session.JmlIgnored = 0;
                step = 5;
                timerSaveSetting.Enabled = true;
                timerSaveToDb.Enabled = true;
                Session.LastUpdate = DateTime.Now;
                // The session is saved with IsProcessing true, so if it is loaded before Finishing
                // saves again, the run counts as unfinished.
                SaveSession(false);
                step = 6;
                await Browser.InitDriver("");
            }
            catch (Exception ex)
            {
                AddLog(string.Format(Module1.SERT("饅饍饓饏饃饅饒飸飮飬飦飡飳飯飺飬飮ᏭᏭᏩᏬᏫᏨᏫᏩᏮᎱᎱ", 1031982970), step, ex.Message), Module1.SERT("ቷቀቀቝቀ", 1408438834), true);
                // Re-enables the inputs and clears the processing flags after a failed start.
                Finishing();
            }
        }

        /// <summary>
        /// Holds the call site, created once and shared by all instances of the form.
        /// </summary>
        private static class MenuCallSite
        {
            public static CallSite<Action<CallSite, object, Account, string>> Site;
        }
    }
}
