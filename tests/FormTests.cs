/*
 * Opens a tool on the local test site and checks three things: that the form's three tabs carry
 * CT.Current's Process, Results and Logs captions, with an AxScrape and an AxLog in the last two;
 * that labels, the start button and the clear-cache menu item show CT's texts; and that the log
 * holds the ready-to-start message and an Error entry mentioning URI.
 */
using System.Linq;
using System.Windows.Forms;
using Obsalin;
using Sunny.UI;
using Xunit;

namespace VanskyCom.Tests
{
    public class FormTests
    {
        [Fact]
        public void Form_shows_its_tabs_the_views_in_them_the_translated_labels_and_logs_a_start_page_that_fails()
        {
            using (var tool = new Tool())
            {
                CT ct = CT.Current;
                // The controls are read inside Ui.Run, on the thread that created them.
                Ui.Run(() =>
                {
                    var tabs = tool.Get<UITabControl>("Tab1").TabPages.Cast<TabPage>().ToArray();
                    Assert.Equal(new[] { ct.Process, ct.Results, ct.Logs }, tabs.Select(t => t.Text));
                    Assert.IsType<AxScrape>(tabs[1].Controls[0]);
                    Assert.IsType<AxLog>(tabs[2].Controls[0]);
                    Assert.Equal(ct.Category, tool.Get<UILabel>("LblCategory").Text);
                    Assert.Equal(ct.SaveToList, tool.Get<UILabel>("LblSaveToList").Text);
                    Assert.Equal(ct.Start, tool.Get<UIButton>("BtnProses").Text);
                    Assert.Equal(ct.ClearCache, tool.Get<ToolStripMenuItem>("MnClearCache").Text);
                });
                Assert.Contains(ct.ReadyToStart, tool.Logs);
                Assert.Contains(Ui.Run(() => tool.Get<AxLog>("Log").Datas.ToArray()), l => l.Category == ClsRE.Error && l.Message.Contains("URI"));
            }
        }
    }
}
