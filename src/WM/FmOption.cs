/*
 * Edits a deep copy of the given options in a dialog, exposed through input: the constructor loads
 * the copy into the controls, OK writes the control values back into it and closes with
 * DialogResult.OK, and Cancel closes without changing it. When shown, it totals the size of every
 * file under the cache folder.
 */
namespace WM
{
    public partial class FmOption : Form
    {
        public ClOptionUnit input { get; private set; }

        public FmOption(ClOptionUnit init)
        {
            InitializeComponent();
            Icon = Properties.Resources.icon_app;
            // Working on a copy keeps the caller's options unchanged if the dialog is cancelled.
            input = init.getDeepCopy();

            numericUpDownWeekBefore.Value = input.displayBeforeWeek;
            numericUpDownWeekAfter.Value = input.displayAfterWeek;
            numericUpDownTimeOut.Value = input.webTimeOut;
            checkBoxAutoUpdate.Checked = input.execStartupMaintenanceUpdate;
            numericUpDownLogCount.Value = input.logCount;
            // Setting Value outside a control's Minimum and Maximum throws, so stored values must
            // fit those ranges.
            numericUpDownStorageDaysMaintenance.Value = input.storageDaysMaintenance;
        }

        private void FmOption_Load(object sender, EventArgs e)
        {
            Text = "いつめんち - 設定";
        }

        private void FmOption_Shown(object sender, EventArgs e)
        {
            if (Directory.Exists(Define.CacheFolderName))
            {
                // Divided as a double, so 1.9 MB of files shows as "1.90 MB".
                double size = new DirectoryInfo(Define.CacheFolderName).EnumerateFiles("*", SearchOption.AllDirectories).Sum(file => file.Length) / 1024.0 / 1024;

                labelCacheSize.Text = $"{size:F2} MB";
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            input.setDisplayWeek((int)numericUpDownWeekBefore.Value, (int)numericUpDownWeekAfter.Value);
            input.setMaintenanceInfo((int)numericUpDownTimeOut.Value, checkBoxAutoUpdate.Checked,(int)numericUpDownLogCount.Value);
            // The cache button is disabled only by clicking it, so a disabled button means the
            // cache should be cleared.
            input.setStorage((int)numericUpDownStorageDaysMaintenance.Value, !buttonCache.Enabled);

            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void buttonCache_Click(object sender, EventArgs e)
        {
            buttonCache.Text = "次回起動時削除";
            buttonCache.Enabled = false;
        }
    }
}
