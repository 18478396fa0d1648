/*
 * Keeps a timestamped log text. Each append trims the text to a line limit and then raises
 * LogChanged so listeners can refresh.
 */
namespace WM
{
    public class VmMLog
    {
        public string mLog { get; private set; }
        public event EventHandler? LogChanged;

        public VmMLog()
        {
            LogChanged = null;
            this.mLog = string.Empty;
        }

        public void addLog(string logLine, int lineLimit, Form? form = null)
        {
            string tm = DateTime.Now.ToString("HH:mm:ss.fff");
            this.mLog += "[" + tm + "]: " + logLine + Environment.NewLine;

            // indexList gathers the start offset of every line: 0 first, then the offset just past
            // each newline, so indexList[k] is where line k begins.
            int lineCount = 0;
            int index = 0;
            List<int> indexList = new List<int>();
            indexList.Add(index);

            while ((index = this.mLog.IndexOf(Environment.NewLine, index)) != -1) {
                lineCount++;
                index += Environment.NewLine.Length;
                indexList.Add(index);
            }

            if (lineLimit < lineCount) {
                int cutLine = lineCount - lineLimit;
                // For example, a limit of 3 with 5 lines gives a cutLine of 2, and the text is
                // kept from the start of the third line onward.
                this.mLog = this.mLog.Substring(indexList[cutLine]);
            }

            this.LogChanged?.Invoke(this, EventArgs.Empty);
        }

        public void clearEventHandlerLogChanged()
        {
            this.LogChanged = null;
        }
    }
}
