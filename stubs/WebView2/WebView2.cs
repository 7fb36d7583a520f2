// Stand-in for Microsoft.Web.WebView2, whose browser engine is not on these machines: the members this project calls; draws no page.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Microsoft.Web.WebView2.Core
{
    public enum CoreWebView2WebResourceContext
    {
        All
    }

    public class CoreWebView2
    {
        private readonly List<Regex> filters = new List<Regex>();

        public CoreWebView2Environment Environment { get; } = new CoreWebView2Environment();
        public string Source { get; private set; }
        public event EventHandler<CoreWebView2WebResourceRequestedEventArgs> WebResourceRequested;

        /// <summary>
        /// The context is ignored here, unlike WebView2, which also matches the resource kind.
        /// </summary>
        public void AddWebResourceRequestedFilter(string uri, CoreWebView2WebResourceContext context)
        {
            filters.Add(new Regex("^" + Regex.Escape(uri).Replace("\\*", ".*") + "$"));
        }

        public void Navigate(string uri)
        {
            var args = new CoreWebView2WebResourceRequestedEventArgs();
            if (filters.Any(filter => filter.IsMatch(uri)))
            {
                WebResourceRequested?.Invoke(this, args);
            }
            if (args.Response == null)
            {
                Source = uri;
            }
        }
    }

    public class CoreWebView2Environment
    {
        /// <summary>
        /// All arguments are ignored here, unlike WebView2, which builds the response from them.
        /// </summary>
        public CoreWebView2WebResourceResponse CreateWebResourceResponse(System.IO.Stream content, int statusCode, string reasonPhrase, string headers)
        {
            return new CoreWebView2WebResourceResponse();
        }
    }

    public class CoreWebView2WebResourceRequestedEventArgs
    {
        public CoreWebView2WebResourceResponse Response { get; set; }
    }

    public class CoreWebView2WebResourceResponse
    {
    }
}

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : Control
    {
        public Core.CoreWebView2 CoreWebView2 { get; private set; }

        public Task EnsureCoreWebView2Async()
        {
            CoreWebView2 = CoreWebView2 ?? new Core.CoreWebView2();
            return Task.CompletedTask;
        }
    }
}
