/*
 * Stand-in for WebView2.DevTools.Dom, which no registry here serves: a context over the WebView2
 * stand-in that answers CSS selectors on the page's HTML through AngleSharp.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using AngleSharp.Dom;
using AngleSharp.Html.Parser;
using WebView = Microsoft.Web.WebView2.WinForms.WebView2;

namespace WebView2.DevTools.Dom
{
    public class WebView2DevToolsContext
    {
        WebView webView;

        public WebView2DevToolsContext(WebView webView)
        {
            this.webView = webView;
        }

        public Task<HtmlElement[]> QuerySelectorAllAsync(string selector)
        {
            if (webView == null) throw new ObjectDisposedException(nameof(WebView2DevToolsContext));
            // Parses the HTML as it was fetched, so script changes to the page are never seen,
            // unlike the real context, which queries the live DOM over DevTools.
            var document = new HtmlParser().ParseDocument(webView.Html);
            return Task.FromResult(document.QuerySelectorAll(selector).Select(e => new HtmlElement(e)).ToArray());
        }

        public Task DisposeAsync()
        {
            webView = null;
            return Task.CompletedTask;
        }
    }

    public class HtmlElement
    {
        readonly IElement element;

        public HtmlElement(IElement element)
        {
            this.element = element;
        }

        public Task<string> GetOuterHtmlAsync()
        {
            return Task.FromResult(element.OuterHtml);
        }
    }
}
