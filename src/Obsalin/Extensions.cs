/*
 * Adds a Split overload that takes one string separator, and a WebView2 setup that answers each
 * request matching any given wildcard filter with an empty 403 "Blocked" response.
 */
using System;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;

namespace Obsalin
{
    public static class Extensions
    {
        public static string[] Split(this string text, string separator, StringSplitOptions options)
        {
            return text.Split(new[] { separator }, options);
        }

        public static void InitFilterUrl(this WebView2 browser, string[] urlFilters, CoreWebView2WebResourceContext context)
        {
            foreach (var urlFilter in urlFilters)
            {
                browser.CoreWebView2.AddWebResourceRequestedFilter(urlFilter, context);
            }
            // CoreWebView2 must already exist here; each call attaches another handler.
            browser.CoreWebView2.WebResourceRequested += (sender, e) =>
                e.Response = browser.CoreWebView2.Environment.CreateWebResourceResponse(null, 403, "Blocked", "");
        }
    }
}
