using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.Web.WebView2.Core;
using WebView2.DevTools.Dom;
using WebView = Microsoft.Web.WebView2.WinForms.WebView2;

namespace Obsalin
{
    /// <summary>The tool's browser: a WebView with its session folder, blocked URLs and a DevTools driver.</summary>
    public class AxBrowser
    {
        List<Regex> filters = new List<Regex>();

        public event Action BrowserInitiated;
        public event Action BrowserReady;
        public event Action<WebView2DevToolsContext> DriverInitiated;
        public event EventHandler<ObsalinEventArgs> ResponseFiltered;

        public WebView WebView { get; } = new WebView { Dock = System.Windows.Forms.DockStyle.Fill };
        public ObsalinBrowserConfig Cfg { get; }

        public AxBrowser(ObsalinBrowserConfig cfg)
        {
            Cfg = cfg;
            WebView.NavigationStarting += OnNavigationStarting;
        }

        void OnNavigationStarting(object sender, CoreWebView2NavigationStartingEventArgs e)
        {
            if (Cfg.IsDebug) App.Debug("Opening " + e.Uri, ClsRE.Debug);
            if (!filters.Any(f => f.IsMatch(e.Uri))) return;
            e.Cancel = true;
            ResponseFiltered?.Invoke(this, new ObsalinEventArgs(e.Uri));
        }

        /// <summary>Prepares the session folder, opens the starting page and reports ready, even when
        /// that page cannot be opened.</summary>
        public async Task InitBrowser()
        {
            Directory.CreateDirectory(Cfg.SessionFolder);
            BrowserInitiated?.Invoke();
            try
            {
                await NavigateAndWaitAsync(Cfg.OpeningUrl, 30000);
            }
            catch (Exception ex)
            {
                App.Debug("Cannot open " + Cfg.OpeningUrl + ": " + ex.Message, ClsRE.Warning);
            }
            BrowserReady?.Invoke();
        }

        public async Task InitDriver(string url)
        {
            if (!string.IsNullOrEmpty(url)) await NavigateAndWaitAsync(url, 30000);
            DriverInitiated?.Invoke(new WebView2DevToolsContext(WebView));
        }

        /// <summary>Opens the URL and waits until it has loaded or the timeout passes; true when it loaded.</summary>
        public async Task<bool> NavigateAndWaitAsync(string url, int timeoutMs)
        {
            var loaded = new TaskCompletionSource<bool>();
            EventHandler<CoreWebView2NavigationCompletedEventArgs> completed = (s, e) => loaded.TrySetResult(e.IsSuccess);
            WebView.NavigationCompleted += completed;
            try
            {
                WebView.Source = new Uri(url);
                return await Task.WhenAny(loaded.Task, Task.Delay(timeoutMs)) == loaded.Task && loaded.Task.Result;
            }
            finally
            {
                WebView.NavigationCompleted -= completed;
            }
        }

        /// <summary>Blocks navigations to URLs that contain one of the patterns (one a line, * for any text).</summary>
        public void InitFilterUrl(string[] urls)
        {
            filters = urls.SelectMany(u => u.Split('\n')).Select(u => u.Trim()).Where(u => u != "")
                .Select(u => new Regex(Regex.Escape(u).Replace(@"\*", ".*"), RegexOptions.IgnoreCase)).ToList();
        }

        /// <summary>Empties the session folder.</summary>
        public void ClearCache()
        {
            if (Directory.Exists(Cfg.SessionFolder)) Directory.Delete(Cfg.SessionFolder, true);
            Directory.CreateDirectory(Cfg.SessionFolder);
        }

        /// <summary>Stops loading; the control stays until SetupBrowser puts another in its place.</summary>
        public void DisposeBrowser()
        {
            WebView.Stop();
        }
    }
}
