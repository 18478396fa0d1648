// Stand-in for WebView2's CoreWebView2: it runs Debian's chromium headless and drives its page
// over the DevTools protocol (a WebSocket), raising the events on the caller's thread.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.WebSockets;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2
    {
        // The page's window.chrome.webview.postMessage calls this binding.
        private const string bindingName = "__webview2PostMessage";
        /// <summary>
        /// In this stub postMessage turns each message into a string with String(), so a posted
        /// object arrives as its text form; in WebView2 a posted object is passed on as JSON.
        /// </summary>
        private const string bridgeScript =
            "window.chrome = window.chrome || {};" +
            "window.chrome.webview = { postMessage: function (message) { window." + bindingName + "(String(message)); } };";

        public event EventHandler<CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;
        public event EventHandler<CoreWebView2WebMessageReceivedEventArgs> WebMessageReceived;

        internal Uri source { get; private set; } = new Uri("about:blank");

        private readonly Process browser;
        private readonly ClientWebSocket socket = new ClientWebSocket();
        private readonly SynchronizationContext context;
        private readonly ConcurrentDictionary<int, TaskCompletionSource<JsonElement>> pending = new ConcurrentDictionary<int, TaskCompletionSource<JsonElement>>();
        private readonly SemaphoreSlim sendLock = new SemaphoreSlim(1);
        private int lastId = 0;

        private CoreWebView2(Process browser, SynchronizationContext context)
        {
            this.browser = browser;
            this.context = context;
        }

        internal static async Task<CoreWebView2> startAsync(CoreWebView2Environment environment, SynchronizationContext context)
        {
            Directory.CreateDirectory(environment.userDataFolder);
            // setpriv ends the browser with this program, even when it is killed.
            var info = new ProcessStartInfo("setpriv", "--pdeathsig KILL -- \"" + environment.browserExecutable + "\" " +
                "--headless --no-sandbox --disable-gpu --disable-quic --no-first-run --disable-background-networking " +
                "--disable-component-update --disable-sync --remote-debugging-port=0 " +
                "\"--user-data-dir=" + environment.userDataFolder + "\" about:blank")
            {
                UseShellExecute = false,
                RedirectStandardError = true,
            };
            // chromium tells its DevTools address on stderr; the rest of stderr is read and dropped.
            var listening = new TaskCompletionSource<string>(TaskCreationOptions.RunContinuationsAsynchronously);
            var browser = new Process { StartInfo = info, EnableRaisingEvents = true };
            browser.ErrorDataReceived += (s, e) =>
            {
                Match match = Regex.Match(e.Data ?? "", @"DevTools listening on ws://([^/\s]+)/");
                if (match.Success)
                {
                    listening.TrySetResult(match.Groups[1].Value);
                }
            };
            browser.Exited += (s, e) => listening.TrySetException(new InvalidOperationException("chromium ended before it was ready."));
            browser.Start();
            browser.BeginErrorReadLine();
            var core = new CoreWebView2(browser, context);
            AppDomain.CurrentDomain.ProcessExit += (s, e) => core.close();

            if (await Task.WhenAny(listening.Task, Task.Delay(30000)).ConfigureAwait(false) != listening.Task)
            {
                core.close();
                throw new TimeoutException("chromium did not start.");
            }
            await core.connectAsync(await listening.Task.ConfigureAwait(false)).ConfigureAwait(false);
            return core;
        }

        private async Task connectAsync(string host)
        {
            // The page target that chromium opened on about:blank.
            string pageUrl = null;
            for (int i = 0; i < 50 && pageUrl == null; i++)
            {
                using (var client = new WebClient())
                using (JsonDocument list = JsonDocument.Parse(await client.DownloadStringTaskAsync("http://" + host + "/json/list").ConfigureAwait(false)))
                {
                    foreach (JsonElement target in list.RootElement.EnumerateArray())
                    {
                        if (target.GetProperty("type").GetString() == "page")
                        {
                            pageUrl = target.GetProperty("webSocketDebuggerUrl").GetString();
                            break;
                        }
                    }
                }
                if (pageUrl == null)
                {
                    await Task.Delay(100).ConfigureAwait(false);
                }
            }
            if (pageUrl == null)
            {
                throw new InvalidOperationException("chromium opened no page.");
            }
            await socket.ConnectAsync(new Uri(pageUrl), CancellationToken.None).ConfigureAwait(false);
            _ = Task.Run(receiveLoop);

            await send("Page.enable").ConfigureAwait(false);
            await send("Runtime.enable").ConfigureAwait(false);
            await send("Runtime.addBinding", new { name = bindingName }).ConfigureAwait(false);
            await send("Page.addScriptToEvaluateOnNewDocument", new { source = bridgeScript }).ConfigureAwait(false);
        }

        /// <summary>NavigationCompleted follows once the main frame has loaded, or has failed.</summary>
        public void Navigate(string uri)
        {
            _ = navigateAsync(uri);
        }

        private async Task navigateAsync(string uri)
        {
            bool failed;
            try
            {
                JsonElement result = await send("Page.navigate", new { url = uri }).ConfigureAwait(false);
                failed = result.TryGetProperty("errorText", out _);
            }
            catch (InvalidOperationException)
            {
                // An address that chromium refuses, such as one with no scheme.
                failed = true;
            }
            // In this stub an address that chromium refuses ends in NavigationCompleted with
            // failure; WebView2's Navigate throws ArgumentException for a URI it cannot parse.
            if (failed)
            {
                raise(NavigationCompleted, new CoreWebView2NavigationCompletedEventArgs(false));
            }
        }

        internal async Task<string> executeScriptAsync(string script)
        {
            JsonElement result = await send("Runtime.evaluate", new { expression = script, returnByValue = true }).ConfigureAwait(false);
            if (result.TryGetProperty("exceptionDetails", out _))
            {
                return "null";
            }
            return result.GetProperty("result").TryGetProperty("value", out JsonElement value) ? value.GetRawText() : "null";
        }

        private async Task<JsonElement> send(string method, object parameters = null)
        {
            int id = Interlocked.Increment(ref lastId);
            var reply = new TaskCompletionSource<JsonElement>(TaskCreationOptions.RunContinuationsAsynchronously);
            pending[id] = reply;
            byte[] message = Encoding.UTF8.GetBytes(JsonSerializer.Serialize(new { id, method, @params = parameters ?? new object() }));
            await sendLock.WaitAsync().ConfigureAwait(false);
            try
            {
                await socket.SendAsync(new ArraySegment<byte>(message), WebSocketMessageType.Text, true, CancellationToken.None).ConfigureAwait(false);
            }
            catch (Exception e) when (e is WebSocketException || e is ObjectDisposedException)
            {
                pending.TryRemove(id, out _);
                throw new InvalidOperationException("chromium is not connected.", e);
            }
            finally
            {
                sendLock.Release();
            }
            return await reply.Task.ConfigureAwait(false);
        }

        private async Task receiveLoop()
        {
            var buffer = new byte[65536];
            var message = new MemoryStream();
            try
            {
                while (socket.State == WebSocketState.Open)
                {
                    WebSocketReceiveResult result = await socket.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None).ConfigureAwait(false);
                    if (result.MessageType == WebSocketMessageType.Close)
                    {
                        break;
                    }
                    message.Write(buffer, 0, result.Count);
                    if (result.EndOfMessage)
                    {
                        using (JsonDocument document = JsonDocument.Parse(message.ToArray()))
                        {
                            dispatch(document.RootElement.Clone());
                        }
                        message.SetLength(0);
                    }
                }
            }
            catch (Exception e) when (e is WebSocketException || e is ObjectDisposedException)
            {
            }
            foreach (int id in pending.Keys)
            {
                if (pending.TryRemove(id, out var reply))
                {
                    reply.TrySetException(new InvalidOperationException("chromium is not connected."));
                }
            }
        }

        private void dispatch(JsonElement message)
        {
            if (message.TryGetProperty("id", out JsonElement id))
            {
                if (pending.TryRemove(id.GetInt32(), out var reply))
                {
                    if (message.TryGetProperty("error", out JsonElement error))
                    {
                        reply.TrySetException(new InvalidOperationException(error.GetProperty("message").GetString()));
                    }
                    else
                    {
                        reply.TrySetResult(message.GetProperty("result"));
                    }
                }
                return;
            }
            JsonElement parameters = message.GetProperty("params");
            switch (message.GetProperty("method").GetString())
            {
                case "Page.frameNavigated":
                    JsonElement frame = parameters.GetProperty("frame");
                    if (!frame.TryGetProperty("parentId", out _))
                    {
                        source = new Uri(frame.GetProperty("url").GetString());
                    }
                    break;
                case "Page.loadEventFired":
                    // The error page of a failed navigation is no completed navigation.
                    if (source.Scheme != "chrome-error")
                    {
                        raise(NavigationCompleted, new CoreWebView2NavigationCompletedEventArgs(true));
                    }
                    break;
                case "Runtime.bindingCalled":
                    if (parameters.GetProperty("name").GetString() == bindingName)
                    {
                        raise(WebMessageReceived, new CoreWebView2WebMessageReceivedEventArgs(parameters.GetProperty("payload").GetString()));
                    }
                    break;
            }
        }

        private void raise<T>(EventHandler<T> handler, T args)
        {
            if (context == null)
            {
                handler?.Invoke(this, args);
            }
            else
            {
                context.Post(_ => handler?.Invoke(this, args), null);
            }
        }

        internal void close()
        {
            try
            {
                if (!browser.HasExited)
                {
                    browser.Kill();
                }
            }
            catch (InvalidOperationException)
            {
            }
        }
    }
}
