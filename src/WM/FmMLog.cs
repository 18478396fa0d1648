/*
 * Shows log text in a read-only box, jumping the caret to the end when the window first appears
 * and again each time updateLog replaces the text.
 */
namespace WM
{
    public partial class FmMLog : Form
    {
        public FmMLog(string log)
        {
            InitializeComponent();
            Icon = Properties.Resources.icon_app;
            textBoxLog.Text = log;
        }

        private void FmMLog_Load(object sender, EventArgs e)
        {
            Text = "いつめんち - 取得ログ";
        }

        private void FmMLog_Shown(object sender, EventArgs e)
        {
            // Done here rather than in the constructor so the scroll happens once the box is on
            // screen.
            setSelectionEndPoint();
        }

        private void setSelectionEndPoint()
        {
            textBoxLog.SelectionStart = textBoxLog.Text.Length;
            textBoxLog.SelectionLength = 0;
            textBoxLog.ScrollToCaret();
        }

        public void updateLog(string log)
        {
            textBoxLog.Text = log;

            setSelectionEndPoint();
        }
    }
}
