/*
 * Stand-in for the WebView2 browser control. A browser engine is not rebuilt here: this control loads
 * the page over HTTP, keeps its HTML for the DevTools stand-in and shows the page's address and text
 * in plain form. It runs no scripts and loads no images, styles or frames.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Windows.Forms;
using AngleSharp.Html.Parser;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2NavigationStartingEventArgs : EventArgs
    {
        public CoreWebView2NavigationStartingEventArgs(string uri) { Uri = uri; }
        public string Uri { get; }
        public bool Cancel { get; set; }
    }

    public class CoreWebView2NavigationCompletedEventArgs : EventArgs
    {
        public CoreWebView2NavigationCompletedEventArgs(bool isSuccess, int httpStatusCode) { IsSuccess = isSuccess; HttpStatusCode = httpStatusCode; }
        public bool IsSuccess { get; }
        public int HttpStatusCode { get; }
    }
}

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : TextBox
    {
        static readonly HttpClient Http = new HttpClient();
        CancellationTokenSource loading;
        Uri source;

        public event EventHandler<CoreWebView2NavigationStartingEventArgs> NavigationStarting;
        public event EventHandler<CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;

        /// <summary>The HTML of the page last loaded.</summary>
        public string Html { get; private set; } = "";

        public WebView2()
        {
            Multiline = true;
            ReadOnly = true;
            ScrollBars = ScrollBars.Vertical;
        }

        public Uri Source { get => source; set => Navigate(value); }

        public void Reload()
        {
            if (source != null) Navigate(source);
        }

        public void Stop()
        {
            loading?.Cancel();
        }

        async void Navigate(Uri uri)
        {
            var starting = new CoreWebView2NavigationStartingEventArgs(uri.AbsoluteUri);
            NavigationStarting?.Invoke(this, starting);
            if (starting.Cancel)
            {
                NavigationCompleted?.Invoke(this, new CoreWebView2NavigationCompletedEventArgs(false, 0));
                return;
            }
            loading?.Cancel();
            var current = loading = new CancellationTokenSource();
            source = uri;
            int status = 0;
            string html = "";
            try
            {
                using (var response = await Http.GetAsync(uri, current.Token))
                {
                    status = (int)response.StatusCode;
                    html = await response.Content.ReadAsStringAsync();
                }
            }
            catch (Exception ex)
            {
                // A failed request leaves its exception message as the page HTML and the status at
                // 0, whereas the real control shows its own error page.
                html = ex.Message;
            }
            if (current != loading) return;
            Html = current.IsCancellationRequested ? "" : html;
            if (!IsDisposed) Text = uri + Environment.NewLine + Environment.NewLine + new HtmlParser().ParseDocument(Html).Body?.TextContent.Trim();
            NavigationCompleted?.Invoke(this, new CoreWebView2NavigationCompletedEventArgs(status >= 200 && status < 300 && !current.IsCancellationRequested, status));
        }
    }
}
