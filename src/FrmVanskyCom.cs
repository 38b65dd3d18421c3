/*
 * A Windows Forms window, exposed to COM with a dual class interface, that runs a scrape session
 * inside an embedded WebView2 browser. The Process button switches between starting and stopping.
 * Stopping restores the buttons on the UI thread and then shuts down the log, result, driver and
 * browser objects. SetupBrowser builds the browser with a session folder taken from the account,
 * wires its events and puts its view in the split container's left panel. Once the browser reports
 * it is initiated, it navigates to the main URL followed by the chosen category's id.
 */
using AngleSharp;
using AngleSharp.Dom;
using AngleSharp.Html.Dom;
using AngleSharp.Html.Parser;
using Newtonsoft.Json.Linq;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Timers;
using System.Windows.Forms;

namespace Obsalin
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public partial class FrmVanskyCom : FrmWithCallBack
    {
        /// <summary>
        /// Its Code and Id become part of the browser's session folder path in SetupBrowser.
        /// </summary>
        public Account Account;
        public object FrmMenu;

        public int ToolId = 1149;
        public string ToolCode = "";
        public string ToolName = "⫔⫣⫬⫱⫩⫻⫁⫭⫯⪢⪯⪢⫖⫧⫣⫯⪢⪡⪳";
        /// <summary>
        /// Base address used both as the browser's opening URL and for the navigation in
        /// OnBrowserInitiated. In each case a separator and the category id are appended to it.
        /// </summary>
        public string UrlUtama = "ᙾᙢᙢᙦᙥᘬᘹᘹᙠᙷᙸᙥᙽᙯᘸᙵᙹᙻ";
        /// <summary>
        /// Set back to zero by ResetCount.
        /// </summary>
        public int CountNewMessage = 0;

        AxLog Log;
        AxScrape Result;
        AxBrowser Browser;

        AppSession Session;
        WebView2.DevTools.Dom.WebView2DevToolsContext Driver;

        bool IsLastSessionNotCompleted = false;
        DateTime LastUpdateSession = DateTime.Now;
        List<string> OuterHtmls = new List<string>();
        readonly HtmlParser Parser = new HtmlParser();

        /// <summary>
        /// Created disabled, so it raises no Elapsed events until it is enabled; after that it
        /// ticks every 30 seconds.
        /// </summary>
        readonly System.Timers.Timer timerSaveSetting = new System.Timers.Timer { Interval = 30000, Enabled = false };
        /// <summary>
        /// A System.Timers.Timer raises Elapsed on a thread-pool thread, not the UI thread.
        /// </summary>
        readonly System.Timers.Timer timerSaveToDb = new System.Timers.Timer { Interval = 3000, Enabled = false };

        private IContainer components = null;
        private UISplitContainer MainContainer;
        private UITabControl Tab1;
        private TabPage TabProcess;
        private TabPage TabResult;
        private TabPage TabLogs;
        private UIButton BtnProses;
        private UICheckBox IsLoadImages;
        private UIButton BtnExportToExcel;
        private UILabel LblOptions;
        private UILabel LblLimitResults;
        private UITextBox LimitResults;
        private UILabel LblData;
        private UICheckBox IsDebug;
        private UIButton BtnActions;
        private UIProcessBar Progres;
        private UIButton BtnOtherOptions;
        private UIProgressIndicator Waiting;
        private System.Windows.Forms.Timer TimerWaiting;
        private UIComboBox Category;
        private UILabel LblCategory;
        private UIButton BtnContinue;
        private UILabel LblSaveToList;
        private UIComboTreeView SaveToList;
        private UISymbolButton BtnAddList;
        private UISymbolButton BtnRefreshList;
        private UIContextMenuStrip MnActions;
        private ToolStripMenuItem MnClearCache;
        private ToolStripMenuItem MnTest;

        #region ================================== FrmVanskyCom Constructor ==================================
        /// <summary>
        /// Stores the account and menu references, then enables Process and Export once
        /// InitializeComponent has created the buttons.
        /// </summary>
        public FrmVanskyCom(Account account, object frmMenu)
        {
            InitializeComponent();

            this.Account = account;
            this.FrmMenu = frmMenu;

            BtnProses.Enabled = true;
            BtnExportToExcel.Enabled = true;
        }

        /// <summary>
        /// Acts as a toggle on Session.IsProcessing. The first click starts and returns early. A
        /// click during processing stops the session and logs that the user stopped it.
        /// </summary>
        void BtnProses_Click(object sender, EventArgs e)
        {
            if (!Session.IsProcessing)
            {
                StartScrape();
                return;
            }

            StopScrape();
            AddLog(CT.Current.StopByUser, "柃柤柬查", true);
        }

        void BtnContinue_Click(object sender, EventArgs e)
        {
            // Invoke runs the call on the form's UI thread.
            Invoke(new Action(() =>
            {
                Logics.NextEnteringOption();
            }));
        }

        void BtnExportToExcel_Click(object sender, EventArgs e)
        {
            Result.ExportData("");
        }

        void BtnActions_Click(object sender, EventArgs e)
        {
            BtnActions.ShowContextMenuStrip(MnActions, 0, BtnActions.Height);
        }

        void MnTest_Click(object sender, EventArgs e)
        {
        }

        void LimitResults_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the limit box works like clicking Process. Setting Handled keeps the key
            // from being processed any further.
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                BtnProses_Click(this, e);
            }
        }

        void LimitResults_TextChanged(object sender, EventArgs e)
        {
            // The limit changes only when the text is non-empty and StringHelper.IsNumber accepts
            // it; otherwise the previous limit stays.
            if (!string.IsNullOrEmpty(LimitResults.Text)) if (StringHelper.IsNumber(LimitResults.Text)) Session.TargetLimit = Convert.ToInt32(LimitResults.Text);
        }

        void IsDebug_CheckedChanged(object sender, EventArgs e)
        {
            // The session flag is always updated, but the browser config only when a browser
            // exists.
            Session.IsDebug = IsDebug.Checked;
            if (Browser != null) Browser.Cfg.IsDebug = IsDebug.Checked;
        }

        void IsLoadImages_CheckedChanged(object sender, EventArgs e)
        {
            // The image setting is applied only to an existing browser. The reload fetches the
            // page again under the new setting.
            if (Browser != null)
            {
                Browser.Cfg.IsAllowImages = IsLoadImages.Checked;
                Browser.WebView.Reload();
            }
        }

        void TimerWaiting_Tick(object sender, EventArgs e)
        {
            Invoke(new Action(() =>
            {
                // Turns the progress indicator on if it is off; StopScrape switches it off and
                // stops this timer.
                if (!Waiting.Active)
                    Waiting.Active = true;
            }));
        }
        #endregion

        #region ================================== Events by BaseBrowser ==================================
        void OnBrowserInitiated()
        {
            try
            {
                // The navigation runs through Invoke so the WebView is touched on the UI thread. A
                // failure is logged with the innermost exception's message.
                Invoke(new Action(() =>
                {
                    Browser.WebView.Source = new Uri(UrlUtama + "öÜĶåÜĲ" + GetCategoryId(Category.Text));
                }));
            }
            catch (Exception ex)
            {
                AddLog(ex.GetBaseException().Message, ClsRE.Error, true);
            }
        }

        void OnResponseFiltered(object sender, ObsalinEventArgs e)
        {
        }

        void OnResultOpenUrl(object sender, string e)
        {
            Browser.WebView.Source = new Uri(e);
        }

        void OnTimerSaveToDb(object source, EventArgs e)
        {
            try
            {
                // The timer is paused during the save so saves cannot overlap. The finally block
                // restarts it even when the save fails, and any exception is discarded.
                timerSaveToDb.Stop();
                SaveToMyObsaLin();
            }
            catch
            {
            }
            finally
            {
                timerSaveToDb.Start();
            }
        }

        private void SetupBrowser()
        {
            // Records which stage was reached, so the log shows where setup failed: 1 is
            // construction, 2 is event wiring, 3 is panel replacement. For example, a failure
            // while clearing the panel is logged as stage 3.
            int step = 0;
            try
            {
                step = 1;
                Browser = new AxBrowser(new ObsalinBrowserConfig
                {
                    IsDefaultImageDetection = true,
                    SessionFolder = App.PathSessions + this.Account.Code + "\uED01" + this.Account.Id + "矇",
                    OpeningUrl = UrlUtama + "͈" + GetCategoryId(Session.Category),

                    AutoInitBrowser = false,
                    AutoInitDriver = false,
                    AutoOpenDevTools = false,

                    IsAllowImages = IsLoadImages.Checked,
                    DeleteFolderBeforeStart = false,
                    IsDebug = IsDebug.Checked,
                });
                step = 2;
                Browser.BrowserInitiated += OnBrowserInitiated;
                Browser.BrowserReady += OnBrowserReady;
                Browser.DriverInitiated += OnDriverInitiated;
                Browser.ResponseFiltered += OnResponseFiltered;
                step = 3;
                while (MainContainer.Panel1.Controls.Count > 0) MainContainer.Panel1.Controls[0].Dispose();
                MainContainer.Panel1.Controls.Add(Browser.WebView);
            }
            catch (Exception ex)
            {
                AddLog(string.Format("Initialisation error : {0}, reason {1}", step, ex.Message), "媘媯媯媲媯", true);
            }
        }

        void StopScrape()
        {
            // Restores the Start look of the Process button and re-enables Actions and Export. It
            // then stops the waiting indicator and its timer, and hands Stop to
            // Serenity.Log.TryRun.
            Invoke(new Action(() =>
            {
                BtnProses.Text = CT.Current.Start;
                BtnProses.FillColor = Color.MediumSeaGreen;
                BtnProses.FillHoverColor = Color.Green;
                BtnProses.FillPressColor = Color.Green;

                BtnActions.Enabled = true;
                BtnExportToExcel.Enabled = true;

                Waiting.Active = false;
                TimerWaiting.Stop();

                Serenity.Log.TryRun(Stop);
            }));
        }
        #endregion

        public void Stop()
        {
            // The processing flag is cleared first. The null-conditional calls let Stop run even
            // when some of these objects were never created.
            Session.IsProcessing = false;

            Log?.Stop();
            Result?.Stop();
            Driver?.DisposeAsync();
            Browser?.DisposeBrowser();
        }

        public void ResetCount()
        {
            CountNewMessage = 0;
        }
    }
}
