/*
 * Stand-in for the lead-list server, which cannot be had here: HTTP on 127.0.0.1, its lists and
 * saved leads kept in a JSON file. It answers what the tool's Sorting client asks:
 *   POST /sorting/index?query_status=N        the lists with that status, as [{id, name}]
 *   POST /sorting/add        {name}           creates a list (status 2) and answers it
 *   POST /sorting/save?list_id=ID   [leads]   stores the leads by ExtId: {insert, update, ignored}
 * Start: mono ListServer.exe --port 5080 --file lists.json
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ListServer
{
    public class LeadList
    {
        public string id { get; set; }
        public string name { get; set; }
        public int status { get; set; }
        public List<JObject> leads { get; set; } = new List<JObject>();
    }

    public class ListServer
    {
        readonly HttpListener listener = new HttpListener();
        readonly string file;

        public ListServer(int port, string file)
        {
            this.file = file;
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public List<LeadList> Lists => File.Exists(file) ? JsonConvert.DeserializeObject<List<LeadList>>(File.ReadAllText(file)) : new List<LeadList>();

        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    try
                    {
                        Answer(listener.GetContext());
                    }
                    catch (Exception ex) when (ex is HttpListenerException || ex is ObjectDisposedException || ex is InvalidOperationException)
                    {
                    }
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        void Answer(HttpListenerContext context)
        {
            string body = new StreamReader(context.Request.InputStream).ReadToEnd();
            int status = 200;
            object answer;
            lock (this)
            {
                List<LeadList> lists = Lists;
                switch (context.Request.Url.AbsolutePath)
                {
                    case "/sorting/index":
                        answer = lists.Where(l => l.status.ToString() == context.Request.QueryString["query_status"]).Select(l => new { l.id, l.name });
                        break;
                    case "/sorting/add":
                        var list = new LeadList { id = (lists.Select(l => int.Parse(l.id)).DefaultIfEmpty(0).Max() + 1).ToString(), name = (string)JObject.Parse(body)["name"], status = 2 };
                        lists.Add(list);
                        answer = new { list.id, list.name };
                        break;
                    case "/sorting/save":
                        LeadList target = lists.FirstOrDefault(l => l.id == context.Request.QueryString["list_id"]);
                        if (target == null)
                        {
                            status = 404;
                            answer = new { error = "no such list" };
                            break;
                        }
                        answer = Save(target, JArray.Parse(body).Cast<JObject>());
                        break;
                    default:
                        status = 404;
                        answer = new { error = "not found" };
                        break;
                }
                File.WriteAllText(file, JsonConvert.SerializeObject(lists, Formatting.Indented));
            }
            byte[] bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(answer));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>A lead without ExtId is ignored; one whose ExtId the list holds replaces it.</summary>
        static object Save(LeadList list, IEnumerable<JObject> leads)
        {
            int insert = 0, update = 0, ignored = 0;
            foreach (JObject lead in leads)
            {
                string extId = (string)lead["ExtId"];
                int index = list.leads.FindIndex(l => (string)l["ExtId"] == extId);
                if (string.IsNullOrEmpty(extId)) ignored++;
                else if (index >= 0)
                {
                    list.leads[index] = lead;
                    update++;
                }
                else
                {
                    list.leads.Add(lead);
                    insert++;
                }
            }
            return new { insert, update, ignored };
        }

        static void Main(string[] args)
        {
            int port = 5080;
            string file = "lists.json";
            for (int i = 0; i + 1 < args.Length; i++)
            {
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
                if (args[i] == "--file") file = args[i + 1];
            }
            new ListServer(port, file).Start();
            Console.WriteLine("Lead-list server on http://127.0.0.1:{0}/, data in {1}", port, Path.GetFullPath(file));
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
