/*
 * Holds the application's constants: save folder and data file names with backup and temporary
 * extensions, date and time formats, display strings, the WebView2 cache folder, external links
 * and the start-of-run date.
 */
using System;
using System.Windows.Forms;

namespace WM
{
    /// <summary>
    /// 定数
    /// </summary>
    public static class Define
    {
        // 保存ファイル
        public const string SaveFolderName = "user";
        public const string BackupExtension = ".bak";
        public const string TemporaryExtension = ".tmp";
        public const string LayoutFileName = "LayoutSetting.dat";
        public const string OptionFileName = "Option.dat";
        public const string TitleListFileName = "TitleList.dat";
        public const string MaintenanceListFileName = "MaintenanceList.dat";

        // 日時書式
        public const string DateYMDFormat = "yyyy/MM/dd";
        /// <summary>
        /// "M/d" omits leading zeros while DateYMDFormat pads month and day; HH:mm is 24-hour and
        /// padded, so 9:05 in the morning prints as 09:05.
        /// </summary>
        public const string DateMDFormat = "M/d";
        public const string DateHmFormat = "HH:mm";

        // 表示
        public const string ApplicationTitle = "いつめんち";
        public const string MarkersString = "★●◆■▲▼";

        // WebView2キャッシュ
        public const string CacheFolderName = "cache";

        // URL
        public const string DLLinkWebView2 = "https://developer.microsoft.com/ja-jp/microsoft-edge/webview2";
        public const string DistributionSourceUrlBooth = "https://shop.example/items/0000000";
        public const string DistributionSourceUrlVector = "https://download.example/person/author.html";

        // C#
        public static readonly DateTime Today = DateTime.Today;
    }
}
