// Stand-in for WebView2's environment: it finds Debian's chromium and keeps the user data folder.
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2Environment
    {
        internal string browserExecutable { get; private set; }
        internal string userDataFolder { get; private set; }

        /// <summary>The browser's version, or null when no chromium is found.</summary>
        public static string GetAvailableBrowserVersionString()
        {
            string executable = findBrowser(null);
            if (!File.Exists(executable))
            {
                return null;
            }
            var info = new ProcessStartInfo(executable, "--version") { UseShellExecute = false, RedirectStandardOutput = true };
            using (var process = Process.Start(info))
            {
                string text = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                Match match = Regex.Match(text, @"\d+(\.\d+)+");
                return match.Success ? match.Value : null;
            }
        }

        /// <summary>
        /// Unlike WebView2, whose CreateAsync throws WebView2RuntimeNotFoundException when no
        /// runtime is found, this stub completes at once without checking that chromium exists.
        /// </summary>
        public static Task<CoreWebView2Environment> CreateAsync(string browserExecutableFolder = null, string userDataFolder = null)
        {
            return Task.FromResult(new CoreWebView2Environment
            {
                browserExecutable = findBrowser(browserExecutableFolder),
                userDataFolder = Path.GetFullPath(userDataFolder ?? "."),
            });
        }

        // The folder given, else the one WEBVIEW2_BROWSER_EXECUTABLE_FOLDER names, else /usr/bin.
        private static string findBrowser(string folder)
        {
            folder = folder ?? Environment.GetEnvironmentVariable("WEBVIEW2_BROWSER_EXECUTABLE_FOLDER") ?? "/usr/bin";
            return Path.Combine(folder, "chromium");
        }
    }
}
