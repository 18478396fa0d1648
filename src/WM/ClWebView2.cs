/*
 * Drives an embedded WebView2 browser to open a page, optionally click an element found by its
 * text, and pull a maintenance date-time range out of the resulting HTML with a regular
 * expression. load() must run first: it creates the browser core and hooks NavigationCompleted and
 * WebMessageReceived, and those handlers complete the TaskCompletionSource fields that the
 * navigate and observer helpers hand to awaiting code. getMaintenanceInfo chains navigation, a
 * JavaScript-based capture of the page and its nested documents into a ClHtmlStructure tree, the
 * optional click with a wait for a DOM or media change, and the final regex search. Every
 * script-running step first checks that the core loaded and that the browser is still on the URL
 * recorded at the last successful navigation.
 */
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace WM
{
    public class ClWebView2
    {
        /// <summary>
        /// Value names stored under the key "PreProcessing" in the Data of thrown
        /// InvalidOperationExceptions, telling callers whether the runtime never loaded or the
        /// expected page is not open.
        /// </summary>
        public enum PreProcessing
        {
            CoreLoad,
            PageOpen,
        }

        private WebView2 webView;           // WebView2コントロールのインスタンス
        /// <summary>
        /// Set only after EnsureCoreWebView2Async succeeds in load(); while false, setEventHandler
        /// does nothing and checkOpenedUrl and navigate throw with CoreLoad.
        /// </summary>
        private bool coreLoadResult;        // CoreWebView2のロードに成功した場合true(モジュールの有効性判定に使用)
        /// <summary>
        /// Cleared by navigate() and refilled from webView.Source on a successful
        /// NavigationCompleted, so during a navigation or after a failed one checkOpenedUrl rejects
        /// the current page.
        /// </summary>
        private string navigatingUrl;       // 目的ページのURL
        /// <summary>
        /// Static, so one running getMaintenanceInfo blocks the call on every instance; the
        /// constructor also resets it to false.
        /// </summary>
        private static bool isMInfoReceiving = false;    // true:メンテナンス情報を取得中

        // WebView2のNavigateAsync()イベントの監視用
        private TaskCompletionSource<bool>? navigateTcs = null;

        // docクラスのイベントの監視用
        private TaskCompletionSource<bool>? domChangedTcs = null;
        /// <summary>
        /// Each of these is replaced before the action it watches and completed by the event
        /// handlers; TrySetResult means late or repeated events after the first completion are
        /// ignored.
        /// </summary>
        private TaskCompletionSource<bool>? mediaChangedTcs = null;

        /// <summary>
        /// Optional sink for progress and failure messages; every call goes through ?.Invoke, so
        /// leaving it null just silences reporting.
        /// </summary>
        public Action<string>? statusTextDisplay = null;    // 処理状況の通知用

        /// <summary>
        /// Milliseconds, as passed to Task.Delay: the pause after a page loads and after a detected
        /// change, before HTML is read.
        /// </summary>
        private const int delayTime = 1000; // 待機用

        /// <summary>
        /// Name returned by the page-capture script installed in buildHtmlStructure;
        /// recurseBuildingHtmlStructure reuses it, so it must be set before recursion starts.
        /// </summary>
        private string JsFunctionName_GetHtmlFromDocument;  // HTMLからDOM要素の取得用

        /// <summary>
        /// Root of the captured page tree, cleared at the start of each run and replaced after a
        /// click.
        /// </summary>
        private ClHtmlStructure? htmlStructure = null;    // 現在開いているページの構造情報
        private readonly string timeRangePattern; // HTML内の時間抽出用正規表現

        // ドキュメントオブザーバーからのメッセージ
        private const string domChangedMessage = "dom_changed";
        private const string mediaChangedMessage = "media_changed";
        /// <summary>
        /// Passed to the click script as its last argument; execClick treats only an exact echo of
        /// this string as success.
        /// </summary>
        private const string clickSuccessMessage = "click_success";

        // ランタイムロード・URL判定用例外
        private const string ExMessageCoreLoad = "ランタイムがロードされていないため実行できません。WebView2ランタイムをインストールしてください。";
        private const string ExMessagePageOpen = "Webページが開かれていません。navigate()を実行するか、Webページが完全に開かれるまで待機してください。";

        // コンストラクタ
        public ClWebView2()
        {
            // The control exists from here on, but its CoreWebView2 is unavailable until load()
            // completes.
            webView = new WebView2();
            coreLoadResult = false;
            navigatingUrl = string.Empty;
            isMInfoReceiving = false;
            navigateTcs = null;
            domChangedTcs = null;
            mediaChangedTcs = null;

            statusTextDisplay = null;

            // Built once per instance so every search in getMatchTimeRange uses the same pattern.
            timeRangePattern = buildTimeRangePattern();
            JsFunctionName_GetHtmlFromDocument = string.Empty;
            htmlStructure = null;
        }

        // timeRangePattern生成
        private string buildTimeRangePattern()
        {
            // The start part needs month, day, hour and minute; a two- or four-digit year and a
            // weekday in optional brackets may be present, and separators may be kanji, slash or a
            // full- or half-width colon.
            string startPattern = "((?<startYear>\\d{2}|\\d{4})[年/])?";
            startPattern += "\\s*(?<startMonth>\\d{1,2})[月/]";
            startPattern += "\\s*(?<startDay>\\d{1,2})[日/]?";
            startPattern += "\\s*(?:[（(]?(?<startWeekday>[月火水木金土日](?:曜(?:日)?)?)[）)]?)?";
            startPattern += "\\s*(?<startHour>\\d{1,2})[:：時](?<startMin>\\d{1,2})分?";
            startPattern += "\\s*(?:～|から)";

            string endPattern = string.Empty;
            endPattern += "\\s*((?<endYear>\\d{2}|\\d{4})[年/])?";
            // The end date is optional as a month-day pair, so a same-day range can give only the
            // end time.
            endPattern += "\\s*((?<endMonth>\\d{1,2})[月/](?<endDay>\\d{1,2})[日/]?)?";
            endPattern += "\\s*(?:[（(]?(?<endWeekday>[月火水木金土日](?:曜(?:日)?)?)[）)]?)?";
            endPattern += "\\s*(?<endHour>\\d{1,2})[:：時](?<endMin>\\d{1,2})分?";

            // Either an end time or one of the undecided words must follow the separator. Example:
            // "12月3日(火) 10:00～15:00" gives startMonth 12, startDay 3, startWeekday 火, startHour
            // 10, startMin 00, endHour 15, endMin 00; "10/5 9:00から未定" gives startMonth 10,
            // startDay 5, startHour 9 and the undecided group.
            return startPattern + "(" + endPattern + "|" + "(\\s*(?<undecided>未定|終了未定|終了時間未定))" + ")";
        }

#nullable enable
        // WebView2の初期化
        public async Task load()
        {
            // Any exception from environment creation or core setup is shown in a message box and
            // swallowed, leaving coreLoadResult false.
            try
            {
                // WebView2(CoreWebView2)が使用可能かチェック
                string? vs = CoreWebView2Environment.GetAvailableBrowserVersionString();
                // An empty version string means no WebView2 runtime is installed; the user may
                // copy the download link to the clipboard, and the method returns without loading.
                if (string.IsNullOrEmpty(vs))
                {
                    if (MessageBox.Show(
                        "WebView2ランタイムがインストールされていません。。\n" +
                        "下記のURLからダウンロードしてインストールしてください。\n\n" +
                        Define.DLLinkWebView2 + "\n\n" +
                        "URLをクリップボードにコピーしますか？", "ランタイムが見つかりません。", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning)
                        == DialogResult.OK)
                    {
                        Clipboard.SetText(Define.DLLinkWebView2);
                        MessageBox.Show("URLをクリップボードにコピーしました。", "コピー完了", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    return;
                }

                // WebView2の作成 -> CoreWebView2の作成
                var env = await CoreWebView2Environment.CreateAsync(null, Define.CacheFolderName);
                // The environment keeps its user data in the folder named by
                // Define.CacheFolderName; the core must be ready before any handler is attached or
                // script run.
                await webView.EnsureCoreWebView2Async(env);
                coreLoadResult = true;

                // WebMessage情報とNavigation_Completedのハンドラを登録
                setEventHandler();
            }
            catch (Exception inner)
            {
                MessageBox.Show("WebView2初期化エラー。\n\n" + inner.Message);
            }
        }
#nullable disable

        // WebView2のNavigateAsync()イベントに関連するイベントハンドラの設定
        private void setEventHandler()
        {
            if (coreLoadResult == false)
            {
                return;
            }
            webView.CoreWebView2.NavigationCompleted += Navigation_Completed;
            webView.CoreWebView2.WebMessageReceived += WebMessage_Received;
        }

        // ドキュメント読込完了イベント処理
        private void Navigation_Completed(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            // NavigateAsyncイベント関係処理:ページ読込完了
            if (e.IsSuccess)
            {
                // Recording the URL here is what lets checkOpenedUrl accept the page; it stores
                // webView.Source, so after a redirect the final address is kept, not the requested
                // one.
                navigatingUrl = webView.Source.ToString();
                // Null-conditional because a navigation may complete when no navigate() call is
                // waiting.
                navigateTcs?.TrySetResult(true);
            }
            else
            {
                navigateTcs?.TrySetResult(false);
            }
        }

        // WebMessage処理
        private void WebMessage_Received(object sender, CoreWebView2WebMessageReceivedEventArgs e)
        {
            // WebMessageの処理:主なmethodの実行前提条件
            var message = e.TryGetWebMessageAsString();
            // Each observer token completes only its own TaskCompletionSource; any other message
            // is ignored.
            if (string.Equals(message, domChangedMessage))
            {
                domChangedTcs?.TrySetResult(true);
            }

            if (string.Equals(message, mediaChangedMessage))
            {
                mediaChangedTcs?.TrySetResult(true);
            }
        }

        // 開いたページのURLが想定したURLか比較
        private bool checkOpenedUrl()
        {
            // Throws rather than returning false, so every caller's precondition failure surfaces
            // as an InvalidOperationException tagged with PreProcessing.
            if (coreLoadResult == false)
            {
                // CoreWebView2のロードが失敗
                InvalidOperationException ex = new InvalidOperationException(ExMessageCoreLoad);
                // The Data entry holds the enum name as a string, such as "CoreLoad", comparable
                // with PreProcessing.CoreLoad.ToString().
                ex.Data[nameof(PreProcessing)] = PreProcessing.CoreLoad.ToString();
                throw ex;
            }
            // Exact string comparison with the URL recorded at the last successful navigation; a
            // pending navigation or a move to another address fails with PageOpen.
            if (string.Equals(webView.Source.ToString(), navigatingUrl) == false)
            {
                // 想定したURLが異なる
                InvalidOperationException ex = new InvalidOperationException(ExMessagePageOpen);
                ex.Data[nameof(PreProcessing)] = PreProcessing.PageOpen.ToString();
                throw ex;
            }
            return true;
        }

        // ページを開く
        private TaskCompletionSource<bool>? navigate(string url)
        {
            // Only the core check applies here, since no page needs to be open before navigating.
            if (coreLoadResult == false)
            {
                InvalidOperationException ex = new InvalidOperationException(ExMessageCoreLoad);
                ex.Data[nameof(PreProcessing)] = PreProcessing.CoreLoad.ToString();
                throw ex;
            }

            // イベント検出クラスの割り当て
            navigateTcs = new TaskCompletionSource<bool>();

            // 次のページのURL
            navigatingUrl = string.Empty;

            // ページを開く
            webView.CoreWebView2.Navigate(url);

            // The fresh source exists before Navigate is called, so the completion event for this
            // navigation finds it; navigatingUrl was emptied so the page stays unusable until
            // completion succeeds.
            return navigateTcs;
        }

        // スクリプト実行(非同期):return(デシリアライズ済み返却値)
        private async Task<string?> execScriptAsyncDeserialize(string script)
        {
            // デシリアライズ済み返却値の取得
            string? value = JsonSerializer.Deserialize<string>(await webView.ExecuteScriptAsync(script));
            // ExecuteScriptAsync returns the script result as JSON, so a JavaScript string arrives
            // quoted and is unwrapped here; a JSON null becomes an empty string.
            return (value == null) ? string.Empty : value;
        }

        // JavaScript関数実行：戻り値あり（デシリアライズ済み返却値）
        private async Task<string?> execScriptFunction(string funcName, string argsString = "")
        {
            // 対象document（ページまたはiframe）のskript生成
            string script = funcName + "(" + argsString + ");" + Environment.NewLine;

            // スクリプト実行 -> return(デシリアライズ済み返却値)
            return await execScriptAsyncDeserialize(script);
        }

        // スクリプトによるクリック処理
        private async Task<bool> execClick(string document, string selector)
        {
            // 対象ページのURL確認
            checkOpenedUrl();

            // JavaScript：クリック用関数の読込
            string script = WM.Properties.Resources.js_SetFunction_ExecClick_CssSelectorString;

            // JavaScript関数設置 -> return(設置した関数名)
            string? funcName = await execScriptAsyncDeserialize(script);

            // 指定テキストが設定されたHTML要素をクリック
            string argsStrings = $"{document}, '{selector}', '{clickSuccessMessage}'";
            // Arguments expand to a document expression left unquoted so the script evaluates it,
            // then the selector and the success token, each in single quotes.
            string? returnValue = await execScriptFunction(funcName, argsStrings);
            // Any other return, including an empty string, counts as the target not being clicked.
            if (string.Equals(returnValue, clickSuccessMessage))
            {
                return true;
            }

            // ページ内にクリック対象文字列が検出されない
            return false;
        }

        // DOMオブザーバー設置
        private async Task<TaskCompletionSource<bool>?> setScriptDomObserver()
        {
            // 対象ページのURL確認
            checkOpenedUrl();

            // JavaScript設置
            string script = WM.Properties.Resources.js_SetFunction_DomObserver;
            // Each observer resource script defines a function and evaluates to its name, which is
            // then called with the message token it must post back.
            string? funcName = await execScriptAsyncDeserialize(script);

            // JavaScript関数呼出
            string argsStrings = $"'{domChangedMessage}'";
            // An empty result is reported but not treated as fatal; the caller still waits on the
            // returned source, falling back to the other observer or the timeout.
            if (string.IsNullOrEmpty(await execScriptFunction(funcName, argsStrings)))
            {
                // オブザーバー設置（例外発生時のみ）
                statusTextDisplay?.Invoke("script：[observeDom]の設置に失敗しました。");
            }

            // イベント検出用クラス再作成
            domChangedTcs = new TaskCompletionSource<bool>();
            // The source is replaced only after the observer is in place, so a message posted
            // earlier completes the previous source, or none, and does not count for the coming
            // click.
            return domChangedTcs;
        }

        // media画像変更オブザーバー設置
        private async Task<TaskCompletionSource<bool>?> setScriptMediaObserver(string documentAccess)
        {
            // 対象ページのURL確認
            checkOpenedUrl();

            // DOM変更オブザーバの設置
            string script = WM.Properties.Resources.js_SetFunction_MediaObserver;
            string? funcName = await execScriptAsyncDeserialize(script);

            // JavaScript関数呼出
            string argsStrings = documentAccess + ", " + $"'{mediaChangedMessage}'";
            if (string.IsNullOrEmpty(await execScriptFunction(funcName, argsStrings)))
            {
                // オブザーバー設置（例外発生時のみ）
                statusTextDisplay?.Invoke("script：[observeMediaAttributes]の設置に失敗しました。");
            }

            // イベント検出用クラス再作成
            mediaChangedTcs = new TaskCompletionSource<bool>();
            // Same order as for the DOM observer; this observer is attached to the document
            // holding the click target rather than to the top page.
            return mediaChangedTcs;
        }

        // URL可視化
        private async Task<bool> tryNavigate(string title, string url, int timeout)
        {
            // ページを開く
            TaskCompletionSource<bool>? tcs = navigate(url);

            // ページを開く（実際に開くURLが長いため、切り捨て表示）
            string urlString = limitUrlString(url, 50);
            // The shown URL is cut to 50 characters by limitUrlString.
            statusTextDisplay?.Invoke($"[{title}]：[{urlString}]を開きます。");

            // このTaskを待機する（タイムアウト発動時はfalseを返す）
            if (await Task.WhenAny(tcs.Task, Task.Delay(timeout)) != tcs.Task)
            {
                statusTextDisplay?.Invoke("[" + title + "]：タイムアウト：URLを開けませんでした。");
                // On timeout the navigation is not cancelled; a late NavigationCompleted still
                // updates navigatingUrl.
                return false;
            }
            // ページを開けなかった（通信エラー等）
            if (!tcs.Task.Result)
            {
                // Reading Result does not block because WhenAny returned this already completed
                // task; false means NavigationCompleted reported failure.
                statusTextDisplay?.Invoke("[" + title + "]：URLを開けませんでした。");
                return false;
            }
            return true;
        }

        // HTML構造の取得
        private async Task<ClHtmlStructure?> tryBuildHtmlStructure(string title)
        {
            // ドキュメントに設置されたHTML要素からDOM構造を作る
            statusTextDisplay?.Invoke("[" + title + "]：HTMLの取得を開始します。");
            // Null comes back when the capture script cannot be installed or returns no HTML.
            ClHtmlStructure? htmlStructure = await buildHtmlStructure();
            if (htmlStructure == null)
            {
                statusTextDisplay?.Invoke("[" + title + "]：HTMLを取得できませんでした。");
                return null;
            }
            return htmlStructure;
        }

        // クリック
        private async Task<bool> tryClick(string title, string clickTarget, int timeout)
        {
            // Uses the field filled by prepareMatchMaintenanceInfo; without a captured tree there
            // is nothing to search.
            if (htmlStructure == null)
            {
                return false;
            }

            // クリック処理
            // 設置した情報構造からクリック可能な要素を走査する
            statusTextDisplay?.Invoke("[" + title + "]：クリック対象テキストの検出を開始します。");
            ClHtmlStructure? findStructure = findHtmlStructure(clickTarget, htmlStructure);
            if (findStructure == null)
            {
                statusTextDisplay?.Invoke("[" + title + "]：クリック対象のテキストが見つかりませんでした。");
                return false;
            }

            // クリック可能な要素=テキストを含むタグ要素(そのままではクリック不能)の親要素を取得する
            statusTextDisplay?.Invoke("[" + title + "]：クリック処理を開始します。");
            // The access script locates the node's own document, top page or nested, and the
            // selector picks the target within it; both are inserted into script text.
            string document = findStructure.documentAccessScript;
            string selector = findStructure.getSelector(clickTarget);

            // DOM変化検知オブザーバ設置
            TaskCompletionSource<bool>? domTcs = await setScriptDomObserver();
            // Media属性変化検知オブザーバ設置
            TaskCompletionSource<bool>? mediaTcs = await setScriptMediaObserver(document);

            // クリック
            if (await execClick(document, selector))
            {
                statusTextDisplay?.Invoke("[" + title + "]：クリックに成功しました。");
            }
            else
            {
                statusTextDisplay?.Invoke("[" + title + "]：クリックに失敗しました。");
            }

            // ドキュメントの変更検出
            var combinedTask = await Task.WhenAny(new[]
            {
                domTcs.Task,
                mediaTcs.Task,
                Task.Delay(timeout)
            });
            // Whichever task finishes first decides; a timeout only logs, and the tree is
            // recaptured in every case, so a missed change still yields fresh HTML.
            if (combinedTask == domTcs.Task || combinedTask == mediaTcs.Task)
            {
                // ドキュメント変更を検出（正常）
                if (combinedTask == domTcs.Task)
                {
                    statusTextDisplay?.Invoke("[" + title + "]：DOMの変更を検出しました。");
                }
                if (combinedTask == mediaTcs.Task)
                {
                    statusTextDisplay?.Invoke("[" + title + "]：Mediaの変更を検出しました。");
                }
                // The extra second lets the page finish updating after the first reported change
                // before it is read.
                await Task.Delay(delayTime);
            }
            else
            {
                // ドキュメントの変更なし（異常）
                statusTextDisplay?.Invoke("[" + title + "]：タイムアウト：ページの変更は検出されませんでした。");
            }

            // クリック後のHTML構造の再取得
            htmlStructure = await buildHtmlStructure();
            // A click that fails or causes no change still returns true if the recapture succeeds;
            // only a failed recapture returns false.
            if (htmlStructure == null)
            {
                statusTextDisplay?.Invoke("[" + title + "]：HTMLを取得できませんでした。");
                return false;
            }
            return true;
        }

#nullable enable
        // メンテナンス日時を待ち受ける
        private async Task<bool> prepareMatchMaintenanceInfo(string title, string url, string clickTarget, string slicer, int timeout)
        {
            // 検出処理前の初期化
            htmlStructure = null;

            // URL可視化
            if (!await tryNavigate(title, url, timeout))
            {
                // htmlStructure was cleared just above, so a run that stops here leaves no tree
                // from an earlier page.
                return false;
            }

            // ページ描画待ち
            await Task.Delay(delayTime);

            // ドキュメントに設置されたHTML要素からDOM構造を作る
            htmlStructure = await tryBuildHtmlStructure(title);
            // The fixed one-second wait before capture gives the loaded page time to render; a
            // null capture ends the run.
            if (htmlStructure == null)
            {
                return false;
            }

            // クリック指示が無い場合、ここで終了する
            if (string.IsNullOrEmpty(clickTarget) == false)
            {
                // The click runs only when a target text is given; with an empty target the page
                // is searched as loaded.
                if (!await tryClick(title, clickTarget, timeout))
                {
                    return false;
                }
            }
            return true;
        }

        // メンテナンス日時を取得する
        public async Task<Match> getMaintenanceInfo(string title, string url, string clickTarget, string slicer, int timeout)
        {
            // 複数Taskで二重処理になることを回避
            if (isMInfoReceiving)
            {
                // Returns Match.Empty at once while another call is in progress instead of
                // waiting, so a concurrent caller gets an unsuccessful match.
                return Match.Empty;
            }
            isMInfoReceiving = true;

            // The finally block releases the flag on every exit, including
            // InvalidOperationExceptions from the page checks, which propagate to the caller.
            try
            {
                // 前処理
                if (!await prepareMatchMaintenanceInfo(title, url, clickTarget, slicer, timeout) || htmlStructure == null)
                {
                    return Match.Empty;
                }

                // メンテナンス日時の抽出と取得
                Match match = getMatchTimeRange(htmlStructure, slicer, title);
                // The returned Match exposes the parts of the range through its named groups such
                // as startMonth, endHour or undecided.
                if (match.Success)
                {
                    statusTextDisplay?.Invoke("[" + title + "]：メンテナンス日時を取得しました。");
                }
                else
                {
                    statusTextDisplay?.Invoke("[" + title + "]：メンテナンス日時を取得できませんでした。");
                }
                return match;
            }
            finally
            {
                // メンテナンス情報取得完了
                isMInfoReceiving = false;
            }
        }
#nullable disable

        // 表示文字数制限
        private string limitUrlString(string url, int limit)
        {
            // Null or empty input is returned unchanged.
            if (string.IsNullOrEmpty(url))
            {
                return url;
            }
            if (url.Length > limit)
            {
                string omit = "...";
                // Keeps limit minus three characters plus "...", so the result is exactly limit
                // long: an 80-character URL with limit 50 becomes its first 47 characters and
                // "...".
                return url.Substring(0, limit - omit.Length) + omit;
            }
            return url;
        }

#nullable enable
        // HTML構造の取得(非同期)
        private async Task<ClHtmlStructure?> buildHtmlStructure()
        {
            // return(入れ子構造持ちのstructure)

            // 対象ページのURL確認
            checkOpenedUrl();

            // dom要素の情報構造構築ルート
            ClHtmlStructure? htmlStructure = null;

            // DOMツリーの解析、クリック可能な要素の検出・保持
            // JavaScript設置
            string script = WM.Properties.Resources.js_SetFunction_GetHtml_FromDocument;
            // Installs the capture function; its returned name is kept in the field for the
            // recursive calls.
            string funcName = await execScriptAsyncDeserialize(script);

            // An empty name means installation gave nothing, and the method returns null.
            if (funcName != string.Empty)
            {
                // JavaScript関数呼出
                JsFunctionName_GetHtmlFromDocument = funcName;
                string argsString = "document";
                // The literal argument document makes the function read the top-level page.
                string html = await execScriptFunction(JsFunctionName_GetHtmlFromDocument, argsString);
                if (!string.IsNullOrEmpty(html))
                {
                    // The root comes from the top page's HTML, is filled depth-first, and its
                    // children are then put in HTML position order because the recursion adds them
                    // grouped by tag kind.
                    htmlStructure = new ClHtmlStructure(html);
                    await recurseBuildingHtmlStructure(htmlStructure);

                    // _children（子要素リスト）をHtml行数位置順に設定
                    htmlStructure.sortRecursivelyChildren();
                }
            }
            return htmlStructure;
        }

        // HTML構造を深い階層まで構築する
        private async Task recurseBuildingHtmlStructure(ClHtmlStructure structure)
        {
            // 子要素検出用のタグ一覧
            ImmutableDictionary<ClHtmlStructure.DocumentTag, string> dic = ClHtmlStructure.getChildTagDictionary();
            // Parses only this node's HTML, with HtmlAgilityPack as the node types show, to find
            // child tags; the child contents come from the live page via script.
            ClHtmlAnalyze analyze = new ClHtmlAnalyze(structure.html, false);

            foreach (KeyValuePair<ClHtmlStructure.DocumentTag, string> pair in dic)
            {
                // 子要素情報の取得
                ClHtmlStructure.DocumentTag tagKey = pair.Key;
                string nodePath = pair.Value;
                // A null collection skips this tag kind.
                HtmlAgilityPack.HtmlNodeCollection? nodes = analyze.getNodes(nodePath);
                if (nodes != null)
                {
                    int i = 0;
                    foreach (HtmlAgilityPack.HtmlNode node in nodes)
                    {
                        // スクリーンを介して各階層のhtml-Element情報を作る
                        string documentAccessScript = structure.getChildDocumentAccessScript(tagKey, i);
                        // Index i selects the i-th tag of this kind, so the access script names
                        // the same element the parser found at that position.
                        string html = await execScriptFunction(JsFunctionName_GetHtmlFromDocument, documentAccessScript);
                        if (!string.IsNullOrEmpty(html))
                        {
                            // The parsed node's StreamPosition is stored so
                            // sortRecursivelyChildren can later order siblings by their place in
                            // the parent's HTML.
                            ClHtmlStructure childStructure = structure.addChild(html, node.StreamPosition, tagKey, i);

                            // ドキュメント構造の検出は1対1対応
                            await recurseBuildingHtmlStructure(childStructure);
                        }
                        // i advances even when a child returns no HTML, keeping script indexes
                        // aligned with the parsed node list.
                        i++;
                    }
                }
            }
        }
#nullable disable

        // ドキュメント構造の走査
        private ClHtmlStructure? findHtmlStructure(string target, ClHtmlStructure checkHtmlStructure)
        {
            // 文字列を含む最後の子要素（行順で最初に見つかる要素を先頭とした階層となる）
            if (checkHtmlStructure.containsText(target))
            {
                return checkHtmlStructure;
            }
            // Each node is tested before its children, and children in list order, so the first
            // hit of this pre-order walk is returned; null if nothing contains the text.
            foreach (var nextStructure in checkHtmlStructure.children)
            {
                ClHtmlStructure? hit = findHtmlStructure(target, nextStructure);
                if (hit != null)
                {
                    return hit;
                }
            }
            return null;
        }

        // 検索範囲を絞り、日時文字列の取得、検索
        private Match getMatchTimeRange(ClHtmlStructure? htmlStructure, string slicer, string title)
        {
            if (htmlStructure == null)
            {
                return Match.Empty;
            }

            // The first search passes slicer to narrow where matching happens.
            Match match = htmlStructure.getMatchRecursivelyRegex(timeRangePattern, slicer);
            // When a slicer was given but gave no match, the search is repeated over the whole
            // tree without it; an empty slicer gets a single search.
            if (!string.IsNullOrEmpty(slicer) && !match.Success)
            {
                statusTextDisplay?.Invoke("[" + title + "]：検索開始位置テキストが見つかりませんでした。");
                statusTextDisplay?.Invoke("[" + title + "]：条件を緩和し再検索します。");
                match = htmlStructure.getMatchRecursivelyRegex(timeRangePattern, null);
            }
            return match;
        }
    }
}
