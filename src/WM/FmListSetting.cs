/*
 * A dialog that edits one ClRegisterUnit. The constructors pick add or edit mode and the unit.
 * Load copies the unit's fields into the controls and fills the marker list. The complete button
 * writes the control values back into `input` and closes with OK, while cancel closes without
 * writing. Callers read `input` after the dialog returns OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WM
{
    public partial class FmListSetting : Form
    {
        /// <summary>
        /// Set only by the constructors. In Load, only EDIT changes the button caption and the
        /// window title.
        /// </summary>
        ListSetteingMode listSetteingMode;

        public ClRegisterUnit input { get; private set; }

        public FmListSetting()
        {
            InitializeComponent();

            //------------------------------
            // アプリケーションアイコンの設定
            //------------------------------
            Icon = WM.Properties.Resources.icon_app;

            listSetteingMode = ListSetteingMode.ADD;

            // Add mode starts from a new unit keyed by a fresh Guid, so its other fields keep
            // ClRegisterUnit's defaults.
            input = new ClRegisterUnit(Guid.NewGuid());
        }

        public FmListSetting(ListSetteingMode mode, ClRegisterUnit init)
        {
            InitializeComponent();
            //------------------------------
            // アプリケーションアイコンの設定
            //------------------------------
            Icon = WM.Properties.Resources.icon_app;

            listSetteingMode = mode;

            input = init;
        }

        private void FormListSetting_Load(object sender, EventArgs e)
        {
            // これから追加するという場合
            this.Text = "いつめんち - タイトル登録";


            /* ------------------------------------
             * マーカーテキスト用コンボボックスの値作成
             * ----------------------------------*/
            string mark_words = Define.MarkersString;

            // Each character of MarkersString becomes its own item, so a five-character string
            // gives five one-character entries.
            for (int i = 0; i < mark_words.Length; i++)
            {
                comboBoxMarker.Items.Add(mark_words.Substring(i, 1));
            }

            // 入力値を画面に反映
            textBoxTitle.Text = input.title;
            textBoxURL.Text = input.url;
            textBoxSearch.Text = input.dateSearchText;
            // Setting Checked here raises CheckedChanged when the value changes, which enables the
            // click-word controls the designer starts disabled.
            checkBoxClickCheck.Checked = input.clickChecked;
            textBoxClickWord.Text = input.clickText;
            comboBoxMarker.SelectedItem = input.mark.text;
            // The combo box text color stands for the marker color and is saved back as that color
            // on completion.
            comboBoxMarker.ForeColor = input.mark.color;

            // これから変更するという場合
            if (listSetteingMode == ListSetteingMode.EDIT)
            {
                // 変更するので「追加」→「変更」に。そしてタイトルもタイトル編集に。
                buttonComplete.Text = "変更";
                this.Text = "いつめんち - タイトル編集";
            }

            // タイトル入力欄にフォーカスを設定
            ActiveControl = textBoxTitle;
            textBoxTitle.Focus();
        }

        private void checkBoxClickCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxClickCheck.Checked)
            {
                labelClickWord.Enabled = true;
                textBoxClickWord.Enabled = true;
            }
            else
            {
                labelClickWord.Enabled = false;
                textBoxClickWord.Enabled = false;
            }
        }

        private void buttonMarkColor_Click(object sender, EventArgs e)
        {
            using (ColorDialog cd = new ColorDialog())
            {
                // If the dialog is cancelled, the current marker color stays as it was.
                if (cd.ShowDialog() == DialogResult.OK)
                {
                    // 変更したフォントの色とコンボボックスを同色に
                    comboBoxMarker.ForeColor = cd.Color;
                }
            }
        }

        private void buttonComplete_Click(object sender, EventArgs e)
        {
            input.title = textBoxTitle.Text;
            input.url = textBoxURL.Text;
            input.dateSearchText = textBoxSearch.Text;
            input.clickChecked = checkBoxClickCheck.Checked;
            input.clickText = textBoxClickWord.Text;
            // Text is read rather than SelectedItem, so a marker typed into the box is stored too.
            input.mark.text = comboBoxMarker.Text;
            input.mark.color = comboBoxMarker.ForeColor;

            // 呼び出し元に「OK」ボタンが押されたことを伝える。
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // `input` is not updated here, though a color picked earlier has only changed the
            // combo box.
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
