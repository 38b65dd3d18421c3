/*
 * String helpers, CSS selectors and other site constants, a tree-node lookup and a polling element
 * query against a WebView2 page. The StringHelper methods clamp their indexes, so short text gives
 * a shorter result or "" rather than an exception, but a null text throws. Descendants walks a
 * TreeNodeCollection lazily, and LookUpNode_TN builds its text search on it. WaitElementsSafe
 * repeats QuerySelectorAllAsync until it finds something or runs out of time, and it turns a
 * failing query into an empty result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Sunny.UI;
using WebView2.DevTools.Dom;
using HtmlElement = WebView2.DevTools.Dom.HtmlElement;

namespace Obsalin
{
    public static class StringHelper
    {
        public static bool IsNumber(string text)
        {
            // The Length check matters because All on an empty string is true, so "" gives false
            // here. char.IsDigit also accepts non-ASCII decimal digits such as Arabic-Indic ones.
            return text.Length > 0 && text.All(char.IsDigit);
        }

        public static string Left(string text, int length)
        {
            // Math.Min stops Substring from running past the end: Left("abc", 5) gives "abc". A
            // negative length still throws ArgumentOutOfRangeException.
            return text.Substring(0, Math.Min(length, text.Length));
        }

        public static string Right(string text, int length)
        {
            // The start index is clamped at 0: Right("abcdef", 2) starts at 4 and gives "ef", and
            // Right("ab", 5) gives "ab".
            return text.Substring(Math.Max(0, text.Length - length));
        }

        /// <summary>The text between the first start and the next end after it, or "".</summary>
        public static string GetBetween(string text, string start, string end)
        {
            // The comparison is ordinal, so matching is exact and case-sensitive, and the current
            // culture has no effect.
            int from = text.IndexOf(start, StringComparison.Ordinal);
            if (from < 0) return "";
            from += start.Length;
            // End is searched only from the character after start, so an end inside start is not
            // found. For "a[x]b" with "[" and "]", from becomes 2, to is 3, and the result is "x".
            int to = text.IndexOf(end, from, StringComparison.Ordinal);
            return to < 0 ? "" : text.Substring(from, to - from);
        }
    }

    public static class ConstCommands
    {
        public const string Start = "Start";
    }

    /// <summary>The site's selectors and addresses, separators, formats, log categories and process names.</summary>
    public static class ClsRE
    {
        public const string FilterLink = "li.ad-item";
        /// <summary>
        /// Matches any element that carries the data-user-id attribute, whatever its value;
        /// AttUserId names that same attribute so its value can be read.
        /// </summary>
        public const string FilterPoster = "[data-user-id]";
        public const string AttUserId = "data-user-id";
        /// <summary>
        /// Matches anchors whose href begins with "mailto:".
        /// </summary>
        public const string FilterEmail = "a[href^='mailto:']";
        public const string FilterBody = "body";
        /// <summary>
        /// A format string: {0} takes the user id.
        /// </summary>
        public const string UrlUser = "/api/user/{0}";
        public const string FilterNextPage = "a.next";
        public const string TabLink = "a";
        public const string AttHref = "href";
        public const string Mailto = "mailto:";
        public static readonly string[] SepSlash = { "/" };
        public static readonly string[] SepDot = { "." };
        public const string SepUrl = "/";
        public const char SepComma = ',';
        /// <summary>
        /// {0} takes the step and {1} the message.
        /// </summary>
        public const string ExceptionStep = "Step {0}: {1}";
        /// <summary>
        /// Log category names; WaitElementsSafe passes Error to App.Debug.
        /// </summary>
        public const string Info = "Info";
        public const string Warning = "Warning";
        public const string Error = "Error";
        public const string Debug = "Debug";
        public const string ProcessGetList = "GetList";
    }

    public static class TreeExtensions
    {
        public static IEnumerable<TreeNode> Descendants(this TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                // Pre-order, depth-first: a node comes first, then its whole subtree, then its
                // next sibling. Each level of depth adds a nested iterator, so deep trees cost
                // more per node.
                foreach (TreeNode child in node.Nodes.Descendants()) yield return child;
            }
        }

        public static TreeNode LookUpNode_TN(this UIComboTreeView tree, string text)
        {
            // Returns the first node in that pre-order whose Text equals the argument exactly
            // (case-sensitive), or null if none does.
            return tree.Nodes.Descendants().FirstOrDefault(n => n.Text == text);
        }
    }

    public static class WebView2Helper
    {
        /// <summary>The page's elements that match the selector; with untilFound it waits for one up to
        /// the timeout. It never throws: a failing query gives no element.</summary>
        public static async Task<HtmlElement[]> WaitElementsSafe(WebView2DevToolsContext driver, string selector, bool untilFound, int timeoutMs)
        {
            // The deadline is fixed once, before the first query, from the local clock. A timeout
            // of 0 or less therefore allows one query only.
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (true)
            {
                HtmlElement[] found;
                try
                {
                    found = await driver.QuerySelectorAllAsync(selector);
                }
                catch (Exception ex)
                {
                    // A failing query is logged with the Error category and ends the wait at once,
                    // with no retry.
                    App.Debug(ex.Message, ClsRE.Error);
                    return new HtmlElement[0];
                }
                // With untilFound false, the first result is returned even if it is empty.
                // Otherwise polling continues every 250 ms. With a 1000 ms timeout that is about
                // five queries, and the last, possibly empty, result is returned.
                if (found.Length > 0 || !untilFound || DateTime.Now >= end) return found;
                await Task.Delay(250);
            }
        }
    }
}
