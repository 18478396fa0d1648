using System.Net;
using System.Net.Sockets;
using System.Text;
using static WM.Tests.Ui;

namespace WM.Tests
{
    /// <summary>
    /// Fetching maintenance windows through FmMain's own fetch, on pages served from 127.0.0.1,
    /// and the runtime-missing path.
    /// </summary>
    public class FetchTests
    {
        /// <summary>
        /// Dates are built from the program's own today, so each window falls inside the weeks the
        /// calendar shows.
        /// </summary>
        private static readonly DateTime today = Define.Today;
        /// <summary>
        /// The caption picks the missing-runtime box out of the dialogs that open() may raise.
        /// </summary>
        private const string runtimeMissingCaption = "ランタイムが見つかりません。";

        [Fact]
        public void FetchFindsDatesInTheBodyAfterAClickInAFrameAndOnTheClickedPage()
        {
            // With the default of one week on each side of the current one, today+4 is still
            // shown. If today is a Saturday, today+4 is the next Wednesday, in the calendar's last
            // row.
            DateTime d1 = today.AddDays(1), d2 = today.AddDays(2), d3 = today.AddDays(3), d4 = today.AddDays(4);
            var pages = new Dictionary<string, string>
            {
                // served after 1.5 s: longer than the 1 s page wait, shorter than the timeout option
                ["/body"] = $"<p>お知らせ</p><p>メンテナンス日時</p><p>{d1.Year}年{d1.Month}月{d1.Day}日(水) 10:00～15:00</p>",
                ["/click"] = "<div id='box'></div><a href='#' onclick=\"document.getElementById('box').textContent = " +
                    $"'メンテナンス日時 {d2.Month}/{d2.Day}(木) 9:00～未定'; return false;\">メンテナンス予告</a>",
                ["/frame"] = "<p>お知らせ</p><iframe src='/inner'></iframe>",
                ["/inner"] = $"<p>メンテナンス日時 {d3:yyyy/MM/dd} 12:00～13:30</p>",
                // the click loads another page, which completes a second navigation
                ["/jump"] = "<a href='/target'>詳細はこちら</a>",
                ["/target"] = $"<p>メンテナンス日時 {d4.Month}月{d4.Day}日 14:00～16:00</p>",
                ["/bad"] = "<p>メンテナンス日時 2/30 10:00～11:00</p>",
                ["/none"] = "<p>メンテナンス日時</p><p>未定です</p>",
            };
            using var server = new PageServer(pages);
            string closed;
            // This second server is disposed at once, so its URL names a port where nothing
            // listens, which gives the "Down" title a page that cannot be opened.
            using (var gone = new PageServer(pages))
            {
                closed = gone.url("/");
            }
            Run(async () =>
            {
                var form = await open();
                addTitle(form, "Body", server.url("/body"), "メンテナンス日時", "■");
                addTitle(form, "Click", server.url("/click"), "メンテナンス日時", "●", "メンテナンス予告");
                addTitle(form, "Frame", server.url("/frame"), "メンテナンス日時", "◆");
                addTitle(form, "Jump", server.url("/jump"), "メンテナンス日時", "▼", "詳細はこちら");
                addTitle(form, "Bad", server.url("/bad"), "メンテナンス日時", "★");
                addTitle(form, "Down", closed, "メンテナンス日時", "■");
                addTitle(form, "None", server.url("/none"), "メンテナンス日時", "▲");
                // The log window is opened before the update so the fetch's lines can be read from
                // it as they come.
                menu(form, "toolStripMenuItemLog");
                await until(() => isLoaded(form));

                menu(form, "toolStripMenuItemUpdate");
                // "None" is added last, and the test relies on titles being fetched in list order.
                // Its failure line therefore marks the end of the run. The 60 s limit covers every
                // title, including the 1.5 s wait on /body.
                await until(() => logText().Contains("[None]：メンテナンス日時を取得できませんでした。"), 60);
                // Gives the form a moment to finish updating after the last log line before the
                // calendar is read.
                await Task.Delay(200);

                // Each date should carry only its own title's mark: a mark from "Bad", "Down" or
                // "None" on any of them would fail these checks.
                Assert.Equal(new[] { "■" }, marks(form, d1));
                Assert.Equal(new[] { "●" }, marks(form, d2));
                Assert.Equal(new[] { "◆" }, marks(form, d3));
                Assert.Equal(new[] { "▼" }, marks(form, d4));
                Assert.Equal(new[] { "Body 10:00 ～ 15:00" }, details(form, d1));
                Assert.Equal(new[] { "Click 09:00 ～ 未定" }, details(form, d2));
                Assert.Equal(new[] { "Frame 12:00 ～ 13:30" }, details(form, d3));
                Assert.Contains("[Click]：クリックに成功しました。", logText());
                Assert.Contains("[Click]：DOMの変更を検出しました。", logText());
                // a date that is no day is logged, and the next title is fetched
                Assert.Contains("[Bad]：メンテナンス日時が日付になりませんでした。", logText());
                // a page that can't be opened is logged as such, not as a page check that failed
                Assert.Contains("[Down]：URLを開けませんでした。", logText());
                // Checks that the closed port is not reported as if the page had opened but its
                // check failed.
                Assert.DoesNotContain("Webページが開かれていません。", logText());
            });
        }

        [Fact]
        public void MissingBrowserIsReportedWithTheDownloadUrlToCopy()
        {
            withoutBrowser(() => Run(async () =>
            {
                // Handlers are registered before open() because the box appears during startup.
                // Both boxes are answered OK, and the second appears once the link is copied.
                onDialog<Form>(box => box.DialogResult = DialogResult.OK, f => f.Text == runtimeMissingCaption);
                onDialog<Form>(box => box.DialogResult = DialogResult.OK, f => f.Text == "コピー完了");
                await open();

                // The test waits until the clipboard holds the runtime download link.
                await until(() => Clipboard.GetText() == Define.DLLinkWebView2);
            }));
        }

        [Fact]
        public void LogWindowShowsTheFetchLiveAndAMissingCoreEndsTheFetch()
        {
            withoutBrowser(() => Run(async () =>
            {
                var alpha = seedTitle("Alpha", "■");
                var beta = seedTitle("Beta", "●");
                seed(Define.TitleListFileName, ClRegisterUnit.version, alpha.saveUnitBinary, beta.saveUnitBinary);
                bool dismissed = false;
                // Cancel answers the missing-runtime box, and the flag lets the test wait until
                // startup has got past it.
                onDialog<Form>(box =>
                {
                    box.DialogResult = DialogResult.Cancel;
                    dismissed = true;
                }, f => f.Text == runtimeMissingCaption);
                var form = await open();
                await until(() => dismissed);

                menu(form, "toolStripMenuItemLog");
                // The log starts empty, so every line read later comes from this update.
                Assert.Equal("", logText());
                menu(form, "toolStripMenuItemUpdate");
                await until(() => logText().Contains("ランタイムがロードされていないため実行できません。"));
                // A short wait gives a second title the time to log a line, if the fetch went on.
                await Task.Delay(300);

                // one line for the first title, then the fetch ends
                Assert.Single(logText().Split('\n'), line => line.Contains("ランタイム"));
            }));
        }

        /// <summary>
        /// The stub browser lookup reads WEBVIEW2_BROWSER_EXECUTABLE_FOLDER, so an empty folder
        /// leaves no chromium to find. The variable is cleared in finally so later tests fall back
        /// to /usr/bin.
        /// </summary>
        private static void withoutBrowser(Action test)
        {
            string empty = Path.Combine(Path.GetTempPath(), "wm-no-browser");
            Directory.CreateDirectory(empty);
            Environment.SetEnvironmentVariable("WEBVIEW2_BROWSER_EXECUTABLE_FOLDER", empty);
            try
            {
                test();
            }
            finally
            {
                Environment.SetEnvironmentVariable("WEBVIEW2_BROWSER_EXECUTABLE_FOLDER", null);
            }
        }

        /// <summary>Serves the given bodies as UTF-8 HTML pages on a free port of 127.0.0.1.</summary>
        private sealed class PageServer : IDisposable
        {
            private readonly HttpListener listener = new HttpListener();
            private readonly int port;

            public PageServer(Dictionary<string, string> pages)
            {
                // Binding a TcpListener to port 0 makes the system choose a free port, which is
                // read and released for HttpListener to take.
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                // url("/") ends in a slash, as an HttpListener prefix must, and covers every path
                // on the port.
                listener.Prefixes.Add(url("/"));
                listener.Start();
                Task.Run(async () =>
                {
                    while (listener.IsListening)
                    {
                        HttpListenerContext context;
                        try
                        {
                            // Once Dispose closes the listener, GetContextAsync throws, and the
                            // return ends this loop.
                            context = await listener.GetContextAsync();
                        }
                        catch (Exception)
                        {
                            return;
                        }
                        // Each request is answered on its own task, so the 1.5 s hold on /body
                        // does not delay the other pages.
                        _ = Task.Run(async () =>
                        {
                            string path = context.Request.Url.AbsolutePath;
                            if (path == "/body")
                            {
                                await Task.Delay(1500);
                            }
                            // A path not in the dictionary, "/" included, gets an empty body with
                            // status 404. The query string plays no part, since only AbsolutePath
                            // is looked up.
                            byte[] body = Encoding.UTF8.GetBytes(pages.TryGetValue(path, out var html)
                                ? "<html><head><meta charset='utf-8'></head><body>" + html + "</body></html>" : "");
                            context.Response.StatusCode = pages.ContainsKey(path) ? 200 : 404;
                            context.Response.ContentType = "text/html; charset=utf-8";
                            context.Response.OutputStream.Write(body, 0, body.Length);
                            context.Response.Close();
                        });
                    }
                });
            }

            public string url(string path)
            {
                return $"http://127.0.0.1:{port}{path}";
            }

            public void Dispose()
            {
                listener.Close();
            }
        }
    }
}
