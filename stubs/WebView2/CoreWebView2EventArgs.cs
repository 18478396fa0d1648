// Stand-in for the event arguments of WebView2's navigation and web messages.
using System;

namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2NavigationCompletedEventArgs : EventArgs
    {
        public bool IsSuccess { get; }

        internal CoreWebView2NavigationCompletedEventArgs(bool isSuccess)
        {
            IsSuccess = isSuccess;
        }
    }

    public class CoreWebView2WebMessageReceivedEventArgs : EventArgs
    {
        private readonly string message;

        internal CoreWebView2WebMessageReceivedEventArgs(string message)
        {
            this.message = message;
        }

        /// <summary>The text that the page passed to window.chrome.webview.postMessage.</summary>
        public string TryGetWebMessageAsString()
        {
            return message;
        }
    }
}
