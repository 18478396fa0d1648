// Stand-in for the WebView2 WinForms control: the page lives in a headless chromium (see CoreWebView2.cs).
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : Control
    {
        public CoreWebView2 CoreWebView2 { get; private set; }

        /// <summary>The main frame's current URL.</summary>
        public Uri Source => CoreWebView2 == null ? new Uri("about:blank") : CoreWebView2.source;

        /// <summary>Starts the browser; its events come back on the thread that calls this.</summary>
        public async Task EnsureCoreWebView2Async(CoreWebView2Environment environment)
        {
            if (CoreWebView2 == null)
            {
                CoreWebView2 = await CoreWebView2.startAsync(environment, SynchronizationContext.Current);
                if (IsDisposed)
                {
                    CoreWebView2.close();
                }
            }
        }

        /// <summary>The script's result as JSON; "null" for undefined or when the script throws.</summary>
        public Task<string> ExecuteScriptAsync(string script)
        {
            if (CoreWebView2 == null)
            {
                throw new InvalidOperationException("CoreWebView2 is not initialized.");
            }
            return CoreWebView2.executeScriptAsync(script);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                CoreWebView2?.close();
            }
            base.Dispose(disposing);
        }
    }
}
