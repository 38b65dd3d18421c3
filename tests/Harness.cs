/*
 * Gives the tests one WinForms UI thread, a local web site and a ready-made tool window. Ui starts
 * an STA thread running a message loop and marshals work to it: Run blocks until the delegate has
 * run there, Post only queues it, and WaitFor polls a condition on that thread. Site serves the
 * files under data/site beside the test assembly from a loopback HttpListener and records each
 * requested path. Tool points App's static paths at a fresh temporary folder, writes the lists
 * file, starts the list server and builds the form through Program.CreateForm with the site and
 * server addresses. It then reaches the form's private fields and methods by reflection. Parallel
 * test runs are switched off, because every test shares the one UI thread and App's static paths.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using Obsalin;
using Sunny.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VanskyCom.Tests
{
    /// <summary>One UI thread with a message loop for all the tests.</summary>
    public static class Ui
    {
        /// <summary>
        /// Initialised once, on first use of Ui, by Start; it holds the UI thread's context, to
        /// which every Run and Post is sent.
        /// </summary>
        static readonly SynchronizationContext context = Start();

        static SynchronizationContext Start()
        {
            SynchronizationContext ui = null;
            var ready = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                // Made on the new thread, so whatever is sent to it runs on this thread's message
                // loop; ready lets Start return only after ui is set.
                ui = new WindowsFormsSynchronizationContext();
                SynchronizationContext.SetSynchronizationContext(ui);
                ready.Set();
                // Runs the loop with no main form, so it lasts until ExitThread is called on this
                // thread.
                Application.Run();
            }) { IsBackground = true };
            // WinForms needs a single-threaded apartment, and the apartment has to be set before
            // the thread starts.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.Wait();
            // Mono 6.8 can abort at its shutdown while threads of the WinForms and HTTP stacks still run;
            // the test process ends here, with the runner's exit code, once the UI thread has stopped.
            AppDomain.CurrentDomain.ProcessExit += (s, e) =>
            {
                // ExitThread has to run on the UI thread, so it is posted there; the join waits at
                // most 5 seconds for the loop to end.
                ui.Post(_ => Application.ExitThread(), null);
                thread.Join(5000);
                // Flushed first, since _exit skips the runtime's own cleanup and any unwritten
                // output would be lost.
                Console.Out.Flush();
                _exit(Environment.ExitCode);
            };
            return ui;
        }

        /// <summary>
        /// Bound to the C library's _exit when it is first called, which happens in the exit
        /// handler.
        /// </summary>
        [DllImport("libc")]
        static extern void _exit(int status);

        /// <summary>
        /// Send blocks until func has run on the UI thread, so result is set before it is returned;
        /// an exception thrown by func comes back to the caller.
        /// </summary>
        public static T Run<T>(Func<T> func)
        {
            T result = default(T);
            context.Send(_ => result = func(), null);
            return result;
        }

        public static void Run(Action action) => context.Send(_ => action(), null);

        /// <summary>For what opens a modal dialog: queued, not waited for.</summary>
        public static void Post(Action action) => context.Post(_ => action(), null);

        /// <summary>
        /// The condition is evaluated on the UI thread every 100 ms; with the default 40000 ms that
        /// gives about 400 tries before a TimeoutException.
        /// </summary>
        public static void WaitFor(Func<bool> condition, int timeoutMs = 40000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!Run(condition))
            {
                if (DateTime.Now > end) throw new TimeoutException("Condition not met in time");
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Waits for a visible form of type T; if several are visible, the first one in
        /// Application.OpenForms is returned.
        /// </summary>
        public static T OpenForm<T>() where T : Form
        {
            WaitFor(() => Application.OpenForms.OfType<T>().Any(f => f.Visible));
            return Run(() => Application.OpenForms.OfType<T>().First(f => f.Visible));
        }

        /// <summary>Answers the open message dialog, typing the input when given, and gives its text.</summary>
        public static string Answer(bool ok, string input = null)
        {
            var form = OpenForm<UIMessageForm>();
            // On a dialog shown without Cancel, UIMessageForm makes OK its CancelButton too, so
            // passing ok as false still presses OK there.
            return Run(() =>
            {
                // The label text is read before the click, since the click closes the dialog.
                string text = form.Controls.OfType<Label>().First().Text;
                // Typed before the click; on a dialog shown without an input value the box is
                // hidden and what is typed is not passed back.
                if (input != null) form.Controls.OfType<TextBox>().First().Text = input;
                ((Button)(ok ? form.AcceptButton : form.CancelButton)).PerformClick();
                return text;
            });
        }
    }

    /// <summary>The site of tests/data/site on a free loopback port; it notes each request.</summary>
    public sealed class Site : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        /// <summary>
        /// Each request's path and query, in arrival order, including requests that got 404.
        /// </summary>
        public readonly ConcurrentQueue<string> Requests = new ConcurrentQueue<string>();
        public string Url { get; }

        public Site()
        {
            // CodeBase is a URI, so LocalPath turns it into a file path; the files come from
            // data/site beside the test assembly.
            string root = Path.Combine(Path.GetDirectoryName(new Uri(typeof(Site).Assembly.CodeBase).LocalPath), "data", "site");
            Url = "http://127.0.0.1:" + FreePort();
            listener.Prefixes.Add(Url + "/");
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext context;
                    // GetContext throws once Dispose has closed the listener, which ends this
                    // thread.
                    try { context = listener.GetContext(); } catch (Exception) { return; }
                    Requests.Enqueue(context.Request.Url.PathAndQuery);
                    // The query takes no part in the file lookup; "/" gives an empty name, so the
                    // path is root itself, a directory, and root's index.html is served.
                    string file = Path.Combine(root, context.Request.Url.AbsolutePath.TrimStart('/'));
                    if (Directory.Exists(file)) file = Path.Combine(file, "index.html");
                    // A missing file gets 404 with an empty body.
                    context.Response.StatusCode = File.Exists(file) ? 200 : 404;
                    if (File.Exists(file)) context.Response.OutputStream.Write(File.ReadAllBytes(file), 0, (int)new FileInfo(file).Length);
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
        }

        public static int FreePort()
        {
            // Port 0 lets the system pick a free loopback port, which is read and then released
            // for the caller to bind.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public void Dispose() => listener.Close();
    }

    /// <summary>The tool as the start makes it, with the site and the list server stand-in, in a folder of its own.</summary>
    public sealed class Tool : IDisposable
    {
        /// <summary>
        /// A new folder for each tool, ending in a separator because the paths below are built by
        /// plain concatenation.
        /// </summary>
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "vansky-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        public readonly Site Site = new Site();
        public readonly string ListsFile;
        readonly ListServer.ListServer lists;
        readonly string serverUrl;
        public FrmVanskyCom Form;

        public Tool(string listsJson = "[{\"id\":\"1\",\"name\":\"Demo\",\"status\":2}]", Func<Site, AppSession> session = null)
        {
            App.PathApp = Dir;
            App.PathSessions = Dir + "Sessions" + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(App.PathSessions);
            // With a session factory, the session it builds from this site is saved in the
            // sessions folder before the form opens.
            if (session != null) File.WriteAllText(App.PathSessions + "local_1149.json", JsonConvert.SerializeObject(session(Site)));
            ListsFile = Dir + "lists.json";
            File.WriteAllText(ListsFile, listsJson);
            int port = Site.FreePort();
            serverUrl = "http://127.0.0.1:" + port;
            lists = new ListServer.ListServer(port, ListsFile);
            lists.Start();
            Open();
        }

        public void Open()
        {
            Form = Ui.Run(() =>
            {
                FrmVanskyCom form = Program.CreateForm(new[] { "--site", Site.Url, "--server", serverUrl });
                form.Show();
                return form;
            });
            // Opening ends once BtnAddList is enabled or a message dialog has opened; the second
            // case lets a test answer a dialog raised while the form starts.
            Ui.WaitFor(() => Get<UISymbolButton>("BtnAddList").Enabled || Application.OpenForms.OfType<UIMessageForm>().Any());
        }

        /// <summary>Closes the window and stops its timers; the list-saving one, which restarts itself, is unhooked first.</summary>
        public void Close()
        {
            var timer = Get<System.Timers.Timer>("timerSaveToDb");
            // Delegates compare equal by target and method, so this new delegate for the form's
            // OnTimerSaveToDb removes a handler the form added for that method.
            timer.Elapsed -= (System.Timers.ElapsedEventHandler)Delegate.CreateDelegate(typeof(System.Timers.ElapsedEventHandler), Form, typeof(FrmVanskyCom).GetMethod("OnTimerSaveToDb", BindingFlags.Instance | BindingFlags.NonPublic));
            timer.Stop();
            Get<System.Timers.Timer>("timerSaveSetting").Stop();
            // Disposed on the UI thread, which owns the form.
            Ui.Run(() => Form.Dispose());
        }

        public T Get<T>(string name) => Field<T>(Form, name);

        /// <summary>A field of the object, declared by its type or a base type.</summary>
        public static T Field<T>(object owner, string name)
        {
            // Walks up the base types, since GetField does not return private fields declared by a
            // base type; a name that no type declares ends in a NullReferenceException once the
            // walk passes object.
            for (Type type = owner.GetType(); ; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null) return (T)field.GetValue(owner);
            }
        }

        /// <summary>
        /// Read anew from the file on each use.
        /// </summary>
        public ListServer.LeadList[] Lists => JsonConvert.DeserializeObject<ListServer.LeadList[]>(File.ReadAllText(ListsFile));

        /// <summary>
        /// Looked up by name only and run on the UI thread; an exception from the method comes back
        /// wrapped in a TargetInvocationException.
        /// </summary>
        public object Call(string name, params object[] args) => Ui.Run(() => typeof(FrmVanskyCom).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(Form, args));

        public AppSession Session => Get<AppSession>("Session");
        public string[] Logs => Ui.Run(() => Get<AxLog>("Log").Datas.Select(l => l.Message).ToArray());
        public Lead[] Results => Ui.Run(() => Get<AxScrape>("Result").Datas.ToArray());
        /// <summary>
        /// Get&lt;Button&gt; also serves UIButton and UISymbolButton fields, since both derive from
        /// Button.
        /// </summary>
        public void Click(string button) => Ui.Run(() => Get<Button>(button).PerformClick());

        /// <summary>No waits between pages and ads.</summary>
        public void Quick()
        {
            AppSettings cfg = Session.Cfg;
            cfg.IntervalListMin = cfg.IntervalListMax = cfg.IntervalNextPageMin = cfg.IntervalNextPageMax = cfg.IntervalDetailMin = cfg.IntervalDetailMax = 0;
        }

        /// <summary>Refreshes the lists and ticks the one with this id.</summary>
        public void Tick(string id)
        {
            Click("BtnRefreshList");
            // Nodes[id] finds the child by its Name key under the first root node; the wait covers
            // the refresh filling the tree.
            Ui.WaitFor(() => Get<UIComboTreeView>("SaveToList").Nodes[0].Nodes.ContainsKey(id));
            Ui.Run(() => Get<UIComboTreeView>("SaveToList").Nodes[0].Nodes[id].Checked = true);
        }

        /// <summary>
        /// Any log line starting with Finished counts, so one left over from an earlier run of the
        /// same tool ends the wait at once.
        /// </summary>
        public void WaitFinished() => Ui.WaitFor(() => Logs.Any(m => m.StartsWith("Finished")));

        /// <summary>Ticks the list, starts and waits for the end.</summary>
        public void Run()
        {
            // Intervals are set to zero before the start, so the run does not pause between pages.
            Quick();
            Tick("1");
            Click("BtnProses");
            WaitFinished();
        }

        public void Dispose()
        {
            // The form goes first, then the list server and the site it used.
            Close();
            lists.Stop();
            Site.Dispose();
        }
    }
}
