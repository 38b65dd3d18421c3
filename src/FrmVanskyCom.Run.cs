/*
 * Runs a scrape inside the form. OnLoad restores the per-account session file, binds the log and
 * result controls to its lists and sets up the browser. Once the driver arrives for a started run,
 * OnDriverInitiated walks the category's list pages to collect targets. EnteringLogics then hands
 * over to RefreshState, which starts GetDetail. GetDetail reads each poster through ReadLead,
 * filters phones with IsPhoneAccepted and sends unsaved results to the ticked lists in
 * SaveToMyObsaLin. All of these share Session, which SaveSession writes to disk under a lock, also
 * from a timer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Sunny.UI;
using WebView2.DevTools.Dom;
using HtmlElement = WebView2.DevTools.Dom.HtmlElement;

namespace Obsalin
{
    public partial class FrmVanskyCom
    {
        static readonly Random Rnd = new Random();
        /// <summary>
        /// Serializes SaveSession's file writes, which come from UI code and from
        /// timerSaveSetting's Elapsed handler.
        /// </summary>
        readonly object sessionLock = new object();
        /// <summary>
        /// Lets one SaveToMyObsaLin run at a time, so a later caller sees only leads the earlier
        /// one did not mark saved.
        /// </summary>
        readonly object saveToDbLock = new object();

        UIComboTreeView DataTree => SaveToList;
        EnteringLogics Logics => new EnteringLogics(this);
        /// <summary>
        /// One file per account code and tool id; for example, code A1 and tool 7 give A1_7.json.
        /// </summary>
        string SessionFile => App.PathSessions + Account.Code + "_" + ToolId + ".json";

        protected override void OnLoad(EventArgs e)
        {
            Session = File.Exists(SessionFile) ? JsonConvert.DeserializeObject<AppSession>(File.ReadAllText(SessionFile)) : new AppSession(ToolCode, ToolName, new AppSettings());
            // A session saved while IsProcessing was still true is a run that never reached
            // Finishing.
            IsLastSessionNotCompleted = Session.IsProcessing;
            // The log and result controls hold the session's own lists, so what they show is what
            // SaveSession writes.
            Log = new AxLog { Dock = DockStyle.Fill, Datas = Session.Logs };
            Result = new AxScrape { Dock = DockStyle.Fill, Datas = Session.Results, Log = Log, ToolName = ToolName };
            Result.OpenUrl += OnResultOpenUrl;
            TabLogs.Controls.Add(Log);
            TabResult.Controls.Add(Result);
            Log.AdaPerubahan = true;
            Result.AdaPerubahan = true;
            timerSaveSetting.Elapsed += (s, a) => SaveSession();
            timerSaveToDb.Elapsed += OnTimerSaveToDb;
            // Root node for the lists. It is added by text only, so its Name is empty.
            SaveToList.Nodes.Add("以上载微信");
            if (Session.Category != "") Category.SelectedIndex = Category.Items.IndexOf(Session.Category);
            LimitResults.Text = Session.TargetLimit.ToString();
            IsDebug.Checked = Session.IsDebug;
            IsLoadImages.Checked = Session.IsLoadImage;
            SetupBrowser();
            TranslateForm();
            base.OnLoad(e);
        }

        /// <summary>Writes the session as JSON under App.PathSessions; isShowLog says so in the log.</summary>
        public void SaveSession(bool isShowLog = false)
        {
            try
            {
                lock (sessionLock)
                {
                    Directory.CreateDirectory(App.PathSessions);
                    File.WriteAllText(SessionFile, JsonConvert.SerializeObject(Session, Formatting.Indented, new JsonSerializerSettings { StringEscapeHandling = StringEscapeHandling.EscapeNonAscii }));
                }
                if (isShowLog) AddLog(CT.Current.SessionSaved, ClsRE.Info, true);
            }
            catch (Exception ex)
            {
                // Errors stop here, so a save started by the timer cannot throw out of its Elapsed
                // handler.
                App.Debug(ex.Message, ClsRE.Error);
            }
        }

        /// <summary>The category's id on the site: its position in the list.</summary>
        string GetCategoryId(string name)
        {
            // A name not in the list gives IndexOf -1 and so the id "-1"; the third item gives
            // "2".
            return Category.Items.IndexOf(name).ToString();
        }

        void OnBrowserReady()
        {
            InitRequestFilter();
            BtnAddList.Enabled = true;
            BtnRefreshList.Enabled = true;
            PrepareSession();
        }

        /// <summary>Keeps the driver; a run just started gathers the ads of the category's list pages,
        /// following their next-page links, then enters their details.</summary>
        async void OnDriverInitiated(WebView2DevToolsContext driver)
        {
            Driver = driver;
            // There is nothing to gather when no run is in progress or when targets were already
            // collected, as in a resumed session.
            if (!Session.IsProcessing || Session.Targets.Count > 0) return;
            BtnContinue.Visible = false;
            BtnProses.Enabled = true;
            Waiting.Visible = true;
            TimerWaiting.Start();
            string page = UrlUtama + "?zone_id=" + GetCategoryId(Session.Category);
            while (Session.IsProcessing)
            {
                int count = Session.Targets.Count;
                if (Session.IsDebug) AddLog(page, ClsRE.Debug, true);
                await Browser.NavigateAndWaitAsync(page, 30000);
                await Wait(Session.Cfg.IntervalListMin, Session.Cfg.IntervalListMax);
                if (!Session.IsProcessing) break;
                await GetList();
                var next = await WebView2Helper.WaitElementsSafe(Driver, ClsRE.FilterNextPage, false, 0);
                // Gathering stops when there is no next-page link, when the page added no targets,
                // or when the limit is reached. With a limit of 50, a page that takes the count
                // from 40 to 55 ends the loop, so the count can pass the limit.
                if (next.Length == 0 || Session.Targets.Count == count || Session.Targets.Count >= Session.TargetLimit) break;
                // The href may be relative, so it is resolved against the current page's absolute
                // address.
                page = new Uri(new Uri(page), await ReadAttribute(next[0], ClsRE.TabLink, ClsRE.AttHref)).AbsoluteUri;
                Session.Page++;
                await Wait(Session.Cfg.IntervalNextPageMin, Session.Cfg.IntervalNextPageMax);
            }
            AddLog(string.Format(CT.Current.TargetsFound, Session.Targets.Count), ClsRE.Info, true);
            // If there are targets and no stop, detail entry takes over and the waiting indicator
            // stays on. Otherwise the run ends here.
            if (Session.IsProcessing && Session.Targets.Count > 0)
            {
                Logics.NextEnteringOption();
                return;
            }
            CloseWaiting();
            Finishing();
        }

        static Task Wait(int min, int max)
        {
            // The bounds may come in either order, and Next's upper bound is exclusive, hence the
            // +1. Wait(5, 2) calls Next(2, 6) and waits 2 to 5 whole seconds.
            return Task.Delay(Rnd.Next(Math.Min(min, max), Math.Max(min, max) + 1) * 1000);
        }

        /// <summary>Reads the poster of each ad not yet done into the results, then saves them and finishes.</summary>
        async void GetDetail()
        {
            // Only targets not yet done are visited, so a resumed run carries on where the last
            // one stopped.
            List<LeadTarget> todo = Session.Targets.Where(t => !t.IsDone).ToList();
            Progres.Maximum = Session.Targets.Count;
            // Progress starts at the done count: 10 targets with 4 done give Maximum 10 and Value
            // 4.
            Progres.Value = Session.Targets.Count - todo.Count;
            foreach (LeadTarget target in todo)
            {
                // step records the stage reached, so the error log shows whether reading or
                // storing the lead failed.
                int step = 0;
                try
                {
                    step = 1;
                    Lead lead = await ReadLead(target);
                    // A stop during the read leaves this target not done, so it is read again when
                    // the session resumes.
                    if (!Session.IsProcessing) break;
                    step = 2;
                    // A missing lead is counted as ignored and logged. A lead whose phone fails
                    // the filter is counted without a log line.
                    if (lead == null)
                    {
                        Session.JmlIgnored++;
                        AddLog(string.Format(CT.Current.NoPosterData, target.Url), ClsRE.Warning, true);
                    }
                    else if (IsPhoneAccepted(lead.Phone)) Result.AddData(lead);
                    else Session.JmlIgnored++;
                }
                catch (Exception ex)
                {
                    AddLog(string.Format(ClsRE.ExceptionStep, step, ex.Message), ClsRE.Error, true);
                }
                // This is set even after an exception, so a failing ad is not tried again.
                target.IsDone = true;
                CurrentProgress();
                await Wait(Session.Cfg.IntervalDetailMin, Session.Cfg.IntervalDetailMax);
                if (!Session.IsProcessing) break;
            }
            try
            {
                // This runs on a pool thread because SaveToMyObsaLin blocks on each list save's
                // Result.
                await Task.Run(() => SaveToMyObsaLin());
            }
            catch (Exception ex)
            {
                // GetBaseException unwraps the AggregateException that a failed Result throws
                // inside the task.
                AddLog(ex.GetBaseException().Message, ClsRE.Error, true);
            }
            CloseWaiting();
            Finishing();
            AddLog(string.Format(CT.Current.Finished, Result.Datas.Count, Session.JmlIgnored), ClsRE.Info, true);
        }

        /// <summary>Opens the ad and its poster's JSON; null when the ad does not open, names no poster or the JSON
        /// has no data.</summary>
        async Task<Lead> ReadLead(LeadTarget target)
        {
            if (Session.IsDebug) AddLog(target.Url, ClsRE.Debug, true);
            if (!await Browser.NavigateAndWaitAsync(target.Url, 30000)) return null;
            var posters = await WebView2Helper.WaitElementsSafe(Driver, ClsRE.FilterPoster, false, 0);
            var emails = await WebView2Helper.WaitElementsSafe(Driver, ClsRE.FilterEmail, false, 0);
            // Without a poster element there is no user id to look up.
            if (posters.Length == 0) return null;
            string userId = await ReadAttribute(posters[0], ClsRE.FilterPoster, ClsRE.AttUserId);
            // No mail link gives an empty email. Otherwise the href loses its first
            // ClsRE.Mailto.Length characters.
            string email = emails.Length == 0 ? "" : (await ReadAttribute(emails[0], ClsRE.TabLink, ClsRE.AttHref)).Substring(ClsRE.Mailto.Length);
            await Browser.NavigateAndWaitAsync(UrlUtama + string.Format(ClsRE.UrlUser, userId), 30000);
            var body = await WebView2Helper.WaitElementsSafe(Driver, ClsRE.FilterBody, false, 0);
            // The body's text is the JSON reply. A null reply, or one without data, gives null.
            VanskyComUserData user = JsonConvert.DeserializeObject<VanskyComUser>(Parser.ParseDocument(await body[0].GetOuterHtmlAsync()).Body.TextContent)?.data;
            if (user == null) return null;
            // A missing phone becomes "", which IsPhoneAccepted treats as no phone. Without a
            // showroom address, Country and Address stay null.
            return new Lead
            {
                Name = user.name,
                Phone = user.phone ?? "",
                Email = email,
                Search = Session.Category,
                Country = user.showroom_address?.country,
                Address = user.showroom_address?.address,
                Url = target.Url,
                ExtId = target.ExtId,
            };
        }

        async Task<string> ReadAttribute(HtmlElement element, string selector, string attribute)
        {
            // The outer HTML is parsed alone, so the selector searches only this element and what
            // it contains.
            return Parser.ParseDocument(await element.GetOuterHtmlAsync()).QuerySelector(selector).GetAttribute(attribute);
        }

        /// <summary>The settings' phone rules: a phone when only those are saved, and one of the initials
        /// (after the country code of the phone format) when initials are given.</summary>
        bool IsPhoneAccepted(string phone)
        {
            AppSettings cfg = Session.Cfg;
            // An empty phone passes only when the settings do not require a phone.
            if (phone == "") return !cfg.IsSaveOnlyHasPhone;
            // With no initials set, every non-empty phone passes.
            if (string.IsNullOrEmpty(cfg.FilterPhoneInitial)) return true;
            string digits = new string(phone.Where(char.IsDigit).ToArray());
            string code = StringHelper.GetBetween(cfg.PhoneFormat ?? "", "(+", ")");
            // For example, format "(+60)" gives code 60. The phone "+60 12-345 6789" becomes
            // 60123456789, then 123456789, which matches the initials "12, 13" on 12.
            if (code != "" && digits.StartsWith(code)) digits = digits.Substring(code.Length);
            // Blank entries are skipped because every string starts with "", so a trailing comma
            // would otherwise let every phone through.
            return cfg.FilterPhoneInitial.Split(ClsRE.SepComma).Any(i => i.Trim() != "" && digits.StartsWith(i.Trim()));
        }

        /// <summary>Sends the results not yet saved to every ticked list and counts the server's answer.</summary>
        void SaveToMyObsaLin()
        {
            lock (saveToDbLock)
            {
                List<Lead> leads;
                // Copies the unsaved leads under the list's lock, so sending works on a fixed set.
                lock (Result.Datas) leads = Result.Datas.Where(l => !l.IsSaved).ToList();
                if (leads.Count == 0) return;
                // Empty ids are skipped; a ticked root node yields one, since its Name is empty.
                foreach (string listId in Session.ListIds.Where(id => id != ""))
                {
                    // Counters add up across lists, so one lead sent to two lists is counted
                    // twice.
                    SaveResult saved = Sorting.Save(listId, leads).Result;
                    Session.JmlInsert += saved.insert;
                    Session.JmlUpdate += saved.update;
                    Session.JmlIgnored += saved.ignored;
                }
                // Leads are marked only after every list took the batch. If any Save throws, none
                // are marked and the whole batch is sent again next time.
                leads.ForEach(l => l.IsSaved = true);
                AddLog(string.Format(CT.Current.SavedToList, Session.JmlInsert, Session.JmlUpdate, Session.JmlIgnored), ClsRE.Info, true);
            }
        }

        async void MnClearCache_Click(object sender, EventArgs e)
        {
            // The browser is disposed before its cache is cleared, then created again.
            Browser.DisposeBrowser();
            Browser.ClearCache();
            AddLog(CT.Current.CacheCleared, ClsRE.Info, true);
            await Browser.InitBrowser();
        }

        async void BtnAddList_Click(object sender, EventArgs e)
        {
            string name = "";
            // A cancelled dialog or a blank name adds nothing.
            if (!ShowInputStringDialog(ref name, false, CT.Current.ListName) || string.IsNullOrWhiteSpace(name)) return;
            try
            {
                await Sorting.Add(name.Trim());
                await SetDataList(true);
            }
            catch (Exception ex)
            {
                AddLog(ex.GetBaseException().Message, ClsRE.Error, true);
            }
        }

        /// <summary>Adds the lists not yet under the parent node, as check-box nodes named by their id.</summary>
        void AddDataNode(List<List> lists, List<string> ids, TreeNode parent, bool isChecked)
        {
            // Nodes are keyed by list id, so a refresh adds only lists not yet shown and leaves
            // existing ticks alone.
            foreach (string id in ids)
                if (!parent.Nodes.ContainsKey(id))
                    parent.Nodes.Add(new TreeNode(lists.First(l => l.id == id).name) { Name = id, Checked = isChecked });
            parent.Expand();
        }

        class EnteringLogics
        {
            readonly FrmVanskyCom form;

            public EnteringLogics(FrmVanskyCom form)
            {
                this.form = form;
            }

            /// <summary>Enters the ads' details: those of the run that just gathered them, or of the saved run.</summary>
            public void NextEnteringOption()
            {
                // This must come before RefreshState, whose Start branch locks the inputs and
                // launches GetDetail.
                form.Session.LastProcess = ConstCommands.Start;
                form.Waiting.Visible = true;
                form.TimerWaiting.Start();
                form.RefreshState();
                form.BtnContinue.Visible = false;
            }
        }

        /// <summary>
        /// Copies the widths in tabRes onto the result grid's columns, which are looked up by name.
        /// </summary>
        class MyTargetLimitingSafety
        {
            public FrmVanskyCom Form;
            public TabResult tabRes;

            public void ApplyTabResult()
            {
                DataGridViewColumnCollection columns = Form.Result.Grid.Columns;
                columns["Name"].Width = tabRes.Name;
                columns["Phone"].Width = tabRes.Phone;
                columns["Email"].Width = tabRes.Email;
                columns["Search"].Width = tabRes.Search;
                columns["Country"].Width = tabRes.Country;
                columns["Address"].Width = tabRes.Address;
            }
        }
    }
}
