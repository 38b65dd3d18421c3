/*
 * Tests a scraping run against a local site: choosing a category, starting without a target list,
 * gathering ads over two pages, the result limit, stopping, debug logging, image loading, Excel
 * export and the phone filter. Each test opens a Tool, drives controls by name or calls private
 * methods through it. It then checks the site's request log, the session's counters and targets,
 * and the log messages.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MiniExcelLibs;
using Obsalin;
using Sunny.UI;
using Xunit;

namespace VanskyCom.Tests
{
    public class RunTests
    {
        [Fact]
        public void Choosing_a_category_opens_its_list_page()
        {
            using (var tool = new Tool())
            {
                // Index 5 must lead to the page the site serves at /?zone_id=5. The browser text
                // is polled because the navigation finishes later.
                Ui.Run(() => tool.Get<UIComboBox>("Category").SelectedIndex = 5);
                Ui.WaitFor(() => tool.Get<AxBrowser>("Browser").WebView.Text.Contains("Toyota Corolla 2018"));
                Assert.Contains("/?zone_id=5", tool.Site.Requests);
            }
        }

        [Fact]
        public void Start_without_a_ticked_list_warns_and_does_nothing()
        {
            using (var tool = new Tool())
            {
                Ui.Post(() => tool.Get<UIButton>("BtnProses").PerformClick());
                // The warning must be the select-list message. The run must not begin: the
                // processing flag stays off and no starting line is logged.
                Assert.Equal(CT.Current.SelectListBeforeStart, Ui.Answer(true));
                Assert.False(tool.Session.IsProcessing);
                Assert.DoesNotContain(CT.Current.Starting, tool.Logs);
            }
        }

        [Fact]
        public void Run_gathers_the_ads_of_both_pages_once_each_and_reads_their_posters()
        {
            using (var tool = new Tool())
            {
                tool.Run();
                // Both listing pages are fetched. The four targets come back in page order with
                // each id once.
                Assert.Contains("/page2.html", tool.Site.Requests);
                Assert.Equal(new[] { "101", "102", "103", "104" }, tool.Session.Targets.Select(t => t.ExtId));
                Lead alice = tool.Results[0];
                // The first result carries every field read from its poster, and its url is the
                // site address plus /ad/101.html.
                Assert.Equal(new[] { "Alice Wong", "+1 604-555-0101", "alice@example.com", "Canada", "100 Main St, Vancouver", "101" },
                    new[] { alice.Name, alice.Phone, alice.Email, alice.Country, alice.Address, alice.ExtId });
                Assert.Equal(tool.Site.Url + "/ad/101.html", alice.Url);
                Assert.Equal(new[] { "Alice Wong", "Bob Li", "Carol Chen" }, tool.Results.Select(l => l.Name));
                // Ad 104 has no poster data, so it is logged, counted as ignored and left out of
                // the three results.
                Assert.Contains(string.Format(CT.Current.NoPosterData, tool.Site.Url + "/ad/104.html"), tool.Logs);
                Assert.Equal(1, tool.Session.JmlIgnored);
                Ui.Run(() =>
                {
                    // After the run the button shows its start text again and export is visible.
                    // The progress bar reads 4, the number of targets including the ignored one.
                    Assert.Equal(CT.Current.Start, tool.Get<UIButton>("BtnProses").Text);
                    Assert.True(tool.Get<UIButton>("BtnExportToExcel").Visible);
                    Assert.Equal(4, tool.Get<UIProcessBar>("Progres").Value);
                });
            }
        }

        [Fact]
        public void Enter_in_the_limit_box_starts_the_run_and_an_empty_box_takes_the_last_limit()
        {
            using (var tool = new Tool())
            {
                tool.Quick();
                // List 1 is ticked so the run has a place to save to. Enter is then sent straight
                // to the private key handler with the limit box empty.
                tool.Tick("1");
                Ui.Run(() => tool.Get<UITextBox>("LimitResults").Text = "");
                tool.Call("LimitResults_KeyDown", null, new KeyEventArgs(Keys.Enter));
                Assert.True(tool.Session.IsProcessing);
                // The empty limit is filled back with 10 while the run is already processing.
                // Under that limit the site yields its 3 results.
                Assert.Equal("10", Ui.Run(() => tool.Get<UITextBox>("LimitResults").Text));
                tool.WaitFinished();
                Assert.Equal(3, tool.Results.Length);
            }
        }

        [Fact]
        public void Start_that_fails_gives_the_controls_back()
        {
            using (var tool = new Tool())
            {
                tool.Tick("1");
                // Replacing FrmMenu with a plain object makes starting fail. The button and the
                // category box must then be enabled again, with processing off.
                tool.Form.FrmMenu = new object();
                tool.Click("BtnProses");
                Assert.False(tool.Session.IsProcessing);
                Ui.Run(() => Assert.True(tool.Get<UIButton>("BtnProses").Enabled && tool.Get<UIComboBox>("Category").Enabled));
            }
        }

        [Fact]
        public void Limit_stops_collecting_before_the_next_page()
        {
            using (var tool = new Tool())
            {
                // A limit of 1 stops collecting after the first target, before page 2 is ever
                // requested.
                Ui.Run(() => tool.Get<UITextBox>("LimitResults").Text = "1");
                tool.Run();
                Assert.Single(tool.Session.Targets);
                Assert.DoesNotContain("/page2.html", tool.Site.Requests);
                Assert.Equal("Alice Wong", tool.Results.Single().Name);
            }
        }

        [Fact]
        public void Stop_ends_the_run_and_keeps_the_results_so_far()
        {
            using (var tool = new Tool())
            {
                tool.Quick();
                // Setting both detail interval bounds to 2 keeps the run busy after the first
                // result. The second click then lands mid-run and stops it.
                tool.Session.Cfg.IntervalDetailMin = tool.Session.Cfg.IntervalDetailMax = 2;
                tool.Tick("1");
                tool.Click("BtnProses");
                Ui.WaitFor(() => tool.Results.Length == 1);
                tool.Click("BtnProses");
                // The category box becoming enabled again shows the run has wound down. The one
                // result gathered so far is kept.
                Ui.WaitFor(() => tool.Get<UIComboBox>("Category").Enabled);
                Assert.False(tool.Session.IsProcessing);
                Assert.Contains(CT.Current.StopByUser, tool.Logs);
                Assert.Equal(CT.Current.Start, Ui.Run(() => tool.Get<UIButton>("BtnProses").Text));
                Assert.Equal("Alice Wong", tool.Results.Single().Name);
            }
        }

        [Fact]
        public void Debug_box_adds_the_opened_addresses_to_the_logs()
        {
            using (var tool = new Tool())
            {
                // With the debug box ticked, the opened ad addresses go into the logs; ad 103 is
                // checked as one of them.
                Ui.Run(() => tool.Get<UICheckBox>("IsDebug").Checked = true);
                tool.Run();
                Assert.Contains(tool.Site.Url + "/ad/103.html", tool.Logs);
            }
        }

        [Fact]
        public void Load_images_reloads_the_page()
        {
            using (var tool = new Tool())
            {
                Ui.Run(() => tool.Get<UIComboBox>("Category").SelectedIndex = 5);
                Ui.WaitFor(() => tool.Site.Requests.Count(r => r == "/?zone_id=5") == 1);
                Ui.Run(() => tool.Get<UICheckBox>("IsLoadImages").Checked = true);
                // Ticking load images must request the category page a second time. The count goes
                // from exactly one to two.
                Ui.WaitFor(() => tool.Site.Requests.Count(r => r == "/?zone_id=5") == 2);
            }
        }

        [Fact]
        public void Export_writes_a_header_and_a_row_a_result_and_an_opened_row_opens_its_ad()
        {
            using (var tool = new Tool())
            {
                var scrape = tool.Get<AxScrape>("Result");
                // One lead is added straight to the grid and Finishing is called, so export is
                // possible without a run.
                Ui.Run(() => scrape.AddData(new Lead { Name = "Dan", Phone = "604", Email = "d@x.org", Url = tool.Site.Url + "/ad/102.html" }));
                tool.Call("Finishing");
                tool.Click("BtnExportToExcel");
                // The file path is taken from the export log line and the file is read back. It
                // must hold a header row plus one data row.
                string log = tool.Logs.Single(m => m.StartsWith("Exported to "));
                var rows = MiniExcel.Query(log.Substring("Exported to ".Length)).Cast<System.Collections.Generic.IDictionary<string, object>>().ToArray();
                // The header has seven columns in this order. Only the first three values are
                // compared because the lead sets only name, phone and email.
                Assert.Equal(new object[] { "Name", "Phone", "Email", "Search", "Country", "Address", "Url" }, rows[0].Values);
                Assert.Equal(new object[] { "Dan", "604", "d@x.org" }, rows[1].Values.Take(3));
                Assert.Equal(2, rows.Length);
                // OnCellDoubleClick is protected, so the double click on row 0 is raised through
                // reflection. It must open that lead's ad, ad 102, in the browser.
                Ui.Run(() => typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(scrape.Grid, new object[] { new DataGridViewCellEventArgs(0, 0) }));
                Ui.WaitFor(() => tool.Site.Requests.Contains("/ad/102.html"));
            }
        }

        [Fact]
        public void Phone_rules_of_the_settings()
        {
            using (var tool = new Tool())
            {
                AppSettings cfg = tool.Session.Cfg;
                // IsPhoneAccepted is private and called by name. The checks below trace its rules
                // step by step.
                Func<string, bool> accepted = phone => (bool)tool.Call("IsPhoneAccepted", phone);
                // With no phone settings, an empty phone passes. Once IsSaveOnlyHasPhone is set,
                // an empty phone fails and a plain number passes.
                Assert.True(accepted(""));
                cfg.IsSaveOnlyHasPhone = true;
                Assert.False(accepted(""));
                Assert.True(accepted("778-555-0102"));
                cfg.PhoneFormat = "Canada (+1)";
                // With the Canada (+1) format and the prefixes "604, 236", a +1 604 number and a
                // bare 236 number pass. A 778 number fails with or without +1, so the prefix is
                // matched after the country code.
                cfg.FilterPhoneInitial = "604, 236";
                Assert.True(accepted("+1 604-555-0101"));
                Assert.True(accepted("236 555 0101"));
                Assert.False(accepted("778-555-0102"));
                Assert.False(accepted("+1 778-555-0102"));
            }
        }
    }
}
