/*
 * Tests the save-to-list picker: refreshing shows the server's lists under a single root node,
 * adding a list by name, and saving a run's leads into the ticked list. Each test builds a Tool,
 * clicks its buttons by name and reads the picker's tree back through the two helpers below.
 */
using System.Linq;
using System.Windows.Forms;
using Obsalin;
using Sunny.UI;
using Xunit;

namespace VanskyCom.Tests
{
    public class ListTests
    {
        static TreeNode Root(Tool tool) => Ui.Run(() => tool.Get<UIComboTreeView>("SaveToList").Nodes[0]);

        /// <summary>
        /// Each child node becomes a "Name=Text" string, so one array compare checks both id and
        /// title. For example, a node named 1 with text Demo becomes "1=Demo".
        /// </summary>
        static string[] Children(Tool tool) => Ui.Run(() => Root(tool).Nodes.Cast<TreeNode>().Select(n => n.Name + "=" + n.Text).ToArray());

        [Fact]
        public void Refresh_shows_the_lists_of_both_statuses_once_each_under_the_root()
        {
            // The third entry repeats id 1 with another status, so the list appears under both
            // statuses but must be shown only once.
            const string lists = "[{\"id\":\"1\",\"name\":\"Demo\",\"status\":2},{\"id\":\"2\",\"name\":\"Old\",\"status\":3},{\"id\":\"1\",\"name\":\"Demo\",\"status\":3}]";
            using (var tool = new Tool(lists))
            {
                Assert.Equal("以上载微信", Root(tool).Text);
                Assert.Empty(Children(tool));
                tool.Click("BtnRefreshList");
                Ui.WaitFor(() => Children(tool).Length == 2);
                // A second refresh must not append duplicates. The exact two-item array shows the
                // children are rebuilt rather than added to.
                tool.Click("BtnRefreshList");
                Assert.Equal(new[] { "1=Demo", "2=Old" }, Children(tool));
            }
        }

        [Fact]
        public void Add_list_creates_the_named_list_and_an_empty_name_does_nothing()
        {
            using (var tool = new Tool())
            {
                Ui.Post(() => tool.Get<UISymbolButton>("BtnAddList").PerformClick());
                // The first add gets an empty name and must create nothing.
                Ui.Answer(true, "");
                Ui.Post(() => tool.Get<UISymbolButton>("BtnAddList").PerformClick());
                // The second add gets a name, and the new list must show up as node 2 after the
                // seeded one.
                Assert.Equal(CT.Current.ListName, Ui.Answer(true, "Leads B"));
                Ui.WaitFor(() => Children(tool).Contains("2=Leads B"));
                // Only the named list joins the seeded Demo list, which confirms the empty answer
                // left no entry.
                Assert.Equal(new[] { "Demo", "Leads B" }, tool.Lists.Select(l => l.name));
            }
        }

        [Fact]
        public void Run_saves_its_results_into_the_ticked_list_once_and_again_as_updates()
        {
            using (var tool = new Tool())
            {
                tool.Run();
                Assert.Equal(new[] { "101", "102", "103" }, tool.Lists[0].leads.Select(l => (string)l["ExtId"]));
                Assert.Equal(3, tool.Session.JmlInsert);
                // Saving the same three results again must leave the insert count at 3, so leads
                // already saved are not inserted twice.
                tool.Call("SaveToMyObsaLin");
                Assert.Equal(3, tool.Session.JmlInsert);
                // Only the first 40 characters of the saved-to-list message, formatted with 3, 0
                // and 0, are compared.
                Assert.Contains(tool.Logs, m => m.StartsWith(string.Format(CT.Current.SavedToList, 3, 0, 0).Substring(0, 40)));

                // A second run over the same ads must report 0 inserts and 3 updates, and the list
                // must still hold three leads.
                tool.Click("BtnProses");
                tool.WaitFinished();
                Assert.Equal(new[] { 0, 3 }, new[] { tool.Session.JmlInsert, tool.Session.JmlUpdate });
                Assert.Equal(3, tool.Lists[0].leads.Count);
            }
        }
    }
}
