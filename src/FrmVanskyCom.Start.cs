/*
 * Loads the user's lists from the server and starts the browser. SetDataList merges two queries
 * that differ only in query_status and drops duplicate ids. When called for a refresh, it also
 * adds new lists under the tree's root node. Start calls SetDataList, waits up to about ten
 * seconds for Browser to exist, then initializes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Mapster;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;

using Microsoft.Web.WebView2.Core;

namespace Obsalin
{
    public partial class FrmVanskyCom
    {
        public async Task SetDataList(bool CallFromRefresh = false)
        {
            // The second request is the same except that query_status is 3 instead of 2; the
            // merged list holds entries from both.
            var a = await Sorting.Index(new { query_level = "A", query_status = 2, publish_status = "" }, new
            {
                site = new { id = 2417 },
                nav_path = new string[] { },
                order_by = new { id = 1 },
                limit = new { start = 0, limit = 2245 },
                force_refresh = true,
                need_page_data = false
            });

            var b = await Sorting.Index(new { query_level = "A", query_status = 3, publish_status = "" }, new
            {
                site = new { id = 2417 },
                nav_path = new string[] { },
                order_by = new { id = 1 },
                limit = new { start = 0, limit = 2245 },
                force_refresh = true,
                need_page_data = false
            });

            var lists = a.OkResult.Concat(b.OkResult).ToList();

            List<string> ids = new List<string>();

            // Each id is kept once, in first-seen order, so a list present in both replies is
            // added once.
            foreach (List item in lists)
            {
                if (ids.Contains(item.id) == true) continue;
                ids.Add(item.id);
            }

            // Only a refresh changes the tree; if the root node is missing, nothing is added.
            if (CallFromRefresh == true)
            {
                TreeNode tn = DataTree.LookUpNode_TN("以上载微信");
                if (tn == null)
                {
                    Console.WriteLine("");
                }
                else
                {
                    AddDataNode(lists, ids, tn, false);
                }
            }
        }

        public async void Start()
        {
            int step = 0;
            try
            {
                step = 1;
                await SetDataList(false);
                step = 2;

                // 100 tries of 100 ms, about ten seconds.
                int MaxDelay = 10000 / 100;

                for (int i = 0; i < MaxDelay; i++)
                {
                    if (Browser == null)
                    {
                        await Task.Delay(100);
                    }
                    else
                    {
                        break;
                    }
                }

                // If Browser is still null here, the call throws and is logged with step 3.
                step = 3;
                await Browser.InitBrowser();
            }
            catch (Exception e)
            {
                AddLog(string.Format("{0} {1}", step, e.Message), "", true);
            }
        }
    }
}
