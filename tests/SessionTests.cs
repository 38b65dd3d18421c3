/*
 * Tests what survives a restart and the settings dialog: saved settings and results, resuming or
 * dropping an unfinished session, storing options without the typed password, blocked url patterns
 * and clearing the browser cache. Unfinished seeds a session that was closed mid-run. OpenOptions
 * and Ok open the settings form, confirm it and wait for it to close, so the tests can check the
 * applied settings.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Obsalin;
using Sunny.UI;
using Xunit;

namespace VanskyCom.Tests
{
    public class SessionTests
    {
        /// <summary>A run closed mid-way: 101 done and in the results, 102 and 103 still to read.</summary>
        static AppSession Unfinished(Site site)
        {
            // Both detail intervals are 0, so resuming reads the remaining ads without waiting.
            // IsProcessing set to true marks the session as closed mid-run.
            var session = new AppSession("", "", new AppSettings { IntervalDetailMin = 0, IntervalDetailMax = 0 }) { IsProcessing = true };
            session.ListIds.Add("1");
            foreach (string id in new[] { "101", "102", "103" })
                session.Targets.Add(new LeadTarget(id, "ad " + id, site.Url + "/ad/" + id + ".html", "", "") { IsDone = id == "101" });
            session.Results.Add(new Lead { Name = "Alice Wong", ExtId = "101", IsSaved = true });
            return session;
        }

        [Fact]
        public void Settings_and_results_come_back_after_a_restart()
        {
            using (var tool = new Tool())
            {
                Ui.Run(() => tool.Get<UITextBox>("LimitResults").Text = "7");
                tool.Run();
                // Close then Open restarts the form over the stored data. No message form may be
                // open afterwards, so a finished run is not offered for resuming.
                tool.Close();
                tool.Open();
                Assert.Empty(Application.OpenForms.OfType<UIMessageForm>());
                Assert.Equal(new[] { "Alice Wong", "Bob Li", "Carol Chen" }, tool.Results.Select(l => l.Name));
                Assert.Equal(3, Ui.Run(() => tool.Get<AxScrape>("Result").Grid.RowCount));
                Assert.Equal("7", Ui.Run(() => tool.Get<UITextBox>("LimitResults").Text));
                // The detail interval kept for the test is also still 0 after the restart.
                Assert.Equal(0, tool.Session.Cfg.IntervalDetailMax);
            }
        }

        [Fact]
        public void Unfinished_session_asks_and_continue_reads_only_the_ads_not_done()
        {
            using (var tool = new Tool(session: Unfinished))
            {
                // Opening over an unfinished session asks first; answering yes brings up the
                // continue button.
                Assert.Equal(CT.Current.SessionNotCompleted, Ui.Answer(true));
                Ui.WaitFor(() => tool.Get<UIButton>("BtnContinue").Visible);
                tool.Click("BtnContinue");
                tool.WaitFinished();
                Assert.Equal(new[] { "Alice Wong", "Bob Li", "Carol Chen" }, tool.Results.Select(l => l.Name));
                // Ad 101 was done before the restart, so its page must not be requested during the
                // resume.
                Assert.DoesNotContain("/ad/101.html", tool.Site.Requests);
                Assert.False(tool.Session.IsProcessing);
            }
        }

        [Fact]
        public void Answering_no_resets_the_session()
        {
            using (var tool = new Tool(session: Unfinished))
            {
                // Answering no must clear the targets and results, end processing and keep
                // continue hidden.
                Ui.Answer(false);
                Ui.WaitFor(() => !tool.Session.IsProcessing);
                Assert.Empty(tool.Session.Targets);
                Assert.Empty(tool.Results);
                Assert.False(Ui.Run(() => tool.Get<UIButton>("BtnContinue").Visible));
            }
        }

        static FrmVanskyComSetting OpenOptions(Tool tool)
        {
            Ui.Post(() => tool.Get<UIButton>("BtnOtherOptions").PerformClick());
            return Ui.OpenForm<FrmVanskyComSetting>();
        }

        static void Ok(FrmVanskyComSetting options)
        {
            // btnOK is a private field read by name. Waiting until the form is hidden makes sure
            // its settings were applied before they are read.
            Ui.Run(() => Tool.Field<UIButton>(options, "btnOK").PerformClick());
            Ui.WaitFor(() => !options.Visible);
        }

        [Fact]
        public void Options_store_the_settings_keep_the_password_and_reset_to_the_defaults()
        {
            using (var tool = new Tool())
            {
                var options = OpenOptions(tool);
                Ui.Run(() =>
                {
                    Assert.Equal(CT.Current.Password, Tool.Field<UILabel>(options, "LblPassword").Text);
                    Assert.Equal(CT.Current.Filters, Tool.Field<TabPage>(options, "TabFilters").Text);
                    Tool.Field<UITextBox>(options, "Password").Text = "secret";
                    Tool.Field<UIComboBox>(options, "PhoneFormat").SelectedIndex = 0;
                    Tool.Field<UITextBox>(options, "FilterPhoneInitial").Text = "604";
                    Tool.Field<UITextBox>(options, "IntervalDetailMax").Text = "9";
                    // The info label must begin with the prefix just typed, 604.
                    Assert.StartsWith("604", Tool.Field<UILabel>(options, "FilterPhoneInitialInfo").Text);
                });
                Ok(options);
                AppSettings cfg = tool.Session.Cfg;
                // PhoneFormat index 0 is stored as "Canada (+1)", and the interval text 9 is
                // stored as the number 9.
                Assert.Equal(new object[] { "Canada (+1)", "604", 9 }, new object[] { cfg.PhoneFormat, cfg.FilterPhoneInitial, cfg.IntervalDetailMax });
                // The password is not stored as typed, yet the stored value is in local_1149.json,
                // and the dialog shows "secret" again when reopened.
                Assert.NotEqual("secret", cfg.Password);
                Assert.Contains(cfg.Password, File.ReadAllText(App.PathSessions + "local_1149.json"));

                options = OpenOptions(tool);
                var output = new StringWriter();
                // Console output is captured and put back in finally, so later tests keep the real
                // console even if an assertion fails.
                TextWriter console = Console.Out;
                Console.SetOut(output);
                try
                {
                    Ui.Run(() =>
                    {
                        Assert.Equal("secret", Tool.Field<UITextBox>(options, "Password").Text);
                        // Reset must bring back the defaults: 5 for the detail maximum and an
                        // empty prefix filter.
                        Tool.Field<UISymbolButton>(options, "BtnReset").PerformClick();
                        Assert.Equal("5", Tool.Field<UITextBox>(options, "IntervalDetailMax").Text);
                        Assert.Equal("", Tool.Field<UITextBox>(options, "FilterPhoneInitial").Text);
                        // With IntervalListMin blank, confirming must write a line containing
                        // StepNo:3 to the console.
                        Tool.Field<UITextBox>(options, "IntervalListMin").Text = "";
                    });
                    Ok(options);
                }
                finally
                {
                    Console.SetOut(console);
                }
                Assert.Contains("StepNo:3", output.ToString());
            }
        }

        [Fact]
        public void Changed_blocked_urls_rebuild_the_browser_which_does_not_load_them()
        {
            using (var tool = new Tool())
            {
                var before = tool.Get<AxBrowser>("Browser");
                var options = OpenOptions(tool);
                // The wildcard pattern matches any url containing /ad/102.
                Ui.Run(() => Tool.Field<UITextBox>(options, "FilterUrls").Text = "*/ad/102*");
                Ok(options);
                // The changed filter must replace the browser object, and the new browser must
                // reach ready, the second ready line in the log.
                Ui.WaitFor(() => tool.Get<AxBrowser>("Browser") != before && tool.Logs.Count(m => m == CT.Current.ReadyToStart) == 2);
                var browser = tool.Get<AxBrowser>("Browser");
                string filtered = null;
                browser.ResponseFiltered += (s, e) => filtered = e.Url;
                // Navigating to the blocked ad must return false within 5000. It must raise
                // ResponseFiltered with that url, and the site must never receive the request.
                Assert.False(Ui.Run(() => browser.NavigateAndWaitAsync(tool.Site.Url + "/ad/102.html", 5000)).Result);
                Assert.Equal(tool.Site.Url + "/ad/102.html", filtered);
                Assert.DoesNotContain("/ad/102.html", tool.Site.Requests);
                // The new browser's view must be the only control in the left panel, so the old
                // view was taken out.
                Assert.Same(browser.WebView, Ui.Run(() => tool.Get<UISplitContainer>("MainContainer").Panel1.Controls.Cast<Control>().Single()));
            }
        }

        [Fact]
        public void Clear_cache_empties_the_session_folder_and_restarts_the_browser()
        {
            using (var tool = new Tool())
            {
                string folder = tool.Get<AxBrowser>("Browser").Cfg.SessionFolder;
                // A file is written into the browser's session folder so that clearing the cache
                // can be seen to remove it.
                File.WriteAllText(Path.Combine(folder, "cookies"), "x");
                Ui.Run(() => tool.Get<ToolStripMenuItem>("MnClearCache").PerformClick());
                Ui.WaitFor(() => tool.Logs.Count(m => m == CT.Current.ReadyToStart) == 2);
                Assert.Contains(CT.Current.CacheCleared, tool.Logs);
                // The folder itself stays and only its files are removed. The browser restarts,
                // which the second ready line in the log shows.
                Assert.True(Directory.Exists(folder));
                Assert.Empty(Directory.GetFiles(folder));
            }
        }
    }
}
