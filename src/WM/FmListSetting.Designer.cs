namespace WM
{
    partial class FmListSetting
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanelListAdd = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxSearch = new System.Windows.Forms.TextBox();
            this.textBoxURL = new System.Windows.Forms.TextBox();
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelURL = new System.Windows.Forms.Label();
            this.labelSearch = new System.Windows.Forms.Label();
            this.textBoxTitle = new System.Windows.Forms.TextBox();
            this.panelButton = new System.Windows.Forms.Panel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonComplete = new System.Windows.Forms.Button();
            this.labelMarker = new System.Windows.Forms.Label();
            this.panelMarker = new System.Windows.Forms.Panel();
            this.buttonMarkColor = new System.Windows.Forms.Button();
            this.comboBoxMarker = new System.Windows.Forms.ComboBox();
            this.labelClickWord = new System.Windows.Forms.Label();
            this.textBoxClickWord = new System.Windows.Forms.TextBox();
            this.checkBoxClickCheck = new System.Windows.Forms.CheckBox();
            this.labelExample = new System.Windows.Forms.Label();
            this.tableLayoutPanelListAdd.SuspendLayout();
            this.panelButton.SuspendLayout();
            this.panelMarker.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelListAdd
            // 
            this.tableLayoutPanelListAdd.ColumnCount = 2;
            this.tableLayoutPanelListAdd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 172F));
            this.tableLayoutPanelListAdd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelListAdd.Controls.Add(this.textBoxSearch, 1, 2);
            this.tableLayoutPanelListAdd.Controls.Add(this.textBoxURL, 1, 1);
            this.tableLayoutPanelListAdd.Controls.Add(this.labelTitle, 0, 0);
            this.tableLayoutPanelListAdd.Controls.Add(this.labelURL, 0, 1);
            this.tableLayoutPanelListAdd.Controls.Add(this.labelSearch, 0, 2);
            this.tableLayoutPanelListAdd.Controls.Add(this.textBoxTitle, 1, 0);
            this.tableLayoutPanelListAdd.Controls.Add(this.panelButton, 0, 8);
            this.tableLayoutPanelListAdd.Controls.Add(this.labelMarker, 0, 6);
            this.tableLayoutPanelListAdd.Controls.Add(this.panelMarker, 1, 6);
            this.tableLayoutPanelListAdd.Controls.Add(this.labelClickWord, 0, 5);
            this.tableLayoutPanelListAdd.Controls.Add(this.textBoxClickWord, 1, 5);
            this.tableLayoutPanelListAdd.Controls.Add(this.checkBoxClickCheck, 0, 4);
            this.tableLayoutPanelListAdd.Controls.Add(this.labelExample, 1, 3);
            this.tableLayoutPanelListAdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelListAdd.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelListAdd.Name = "tableLayoutPanelListAdd";
            this.tableLayoutPanelListAdd.RowCount = 9;
            this.tableLayoutPanelListAdd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanelListAdd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanelListAdd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanelListAdd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tableLayoutPanelListAdd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanelListAdd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanelListAdd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanelListAdd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4F));
            this.tableLayoutPanelListAdd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.tableLayoutPanelListAdd.Size = new System.Drawing.Size(544, 354);
            this.tableLayoutPanelListAdd.TabIndex = 0;
            // 
            // textBoxSearch
            // 
            this.textBoxSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSearch.Font = new System.Drawing.Font("Yu Gothic UI", 12F);
            this.textBoxSearch.Location = new System.Drawing.Point(177, 90);
            this.textBoxSearch.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.textBoxSearch.Name = "textBoxSearch";
            this.textBoxSearch.Size = new System.Drawing.Size(362, 29);
            this.textBoxSearch.TabIndex = 6;
            this.textBoxSearch.Text = "メンテナンス日時";
            // 
            // textBoxURL
            // 
            this.textBoxURL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxURL.Font = new System.Drawing.Font("Yu Gothic UI", 12F);
            this.textBoxURL.Location = new System.Drawing.Point(177, 48);
            this.textBoxURL.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.textBoxURL.Name = "textBoxURL";
            this.textBoxURL.Size = new System.Drawing.Size(362, 29);
            this.textBoxURL.TabIndex = 5;
            // 
            // labelTitle
            // 
            this.labelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Yu Gothic UI", 12F);
            this.labelTitle.Location = new System.Drawing.Point(5, 4);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(121, 34);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "タイトル（必須）";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelURL
            // 
            this.labelURL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.labelURL.AutoSize = true;
            this.labelURL.Font = new System.Drawing.Font("Yu Gothic UI", 12F);
            this.labelURL.Location = new System.Drawing.Point(5, 46);
            this.labelURL.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.labelURL.Name = "labelURL";
            this.labelURL.Size = new System.Drawing.Size(157, 34);
            this.labelURL.TabIndex = 1;
            this.labelURL.Text = "お知らせURL（必須）";
            this.labelURL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSearch
            // 
            this.labelSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.labelSearch.AutoSize = true;
            this.labelSearch.Font = new System.Drawing.Font("Yu Gothic UI", 12F);
            this.labelSearch.Location = new System.Drawing.Point(5, 88);
            this.labelSearch.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.labelSearch.Name = "labelSearch";
            this.labelSearch.Size = new System.Drawing.Size(161, 34);
            this.labelSearch.TabIndex = 2;
            this.labelSearch.Text = "【入力テキスト】から検索";
            this.labelSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxTitle
            // 
            this.textBoxTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxTitle.Font = new System.Drawing.Font("Yu Gothic UI", 12F);
            this.textBoxTitle.Location = new System.Drawing.Point(177, 6);
            this.textBoxTitle.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.Size = new System.Drawing.Size(362, 29);
            this.textBoxTitle.TabIndex = 4;
            // 
            // panelButton
            // 
            this.panelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.tableLayoutPanelListAdd.SetColumnSpan(this.panelButton, 2);
            this.panelButton.Controls.Add(this.buttonCancel);
            this.panelButton.Controls.Add(this.buttonComplete);
            this.panelButton.Location = new System.Drawing.Point(161, 311);
            this.panelButton.Name = "panelButton";
            this.panelButton.Size = new System.Drawing.Size(222, 40);
            this.panelButton.TabIndex = 7;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonCancel.Font = new System.Drawing.Font("Yu Gothic UI", 12F);
            this.buttonCancel.Location = new System.Drawing.Point(129, 5);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(90, 28);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonComplete
            // 
            this.buttonComplete.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonComplete.Font = new System.Drawing.Font("Yu Gothic UI", 12F);
            this.buttonComplete.Location = new System.Drawing.Point(3, 5);
            this.buttonComplete.Name = "buttonComplete";
            this.buttonComplete.Size = new System.Drawing.Size(90, 28);
            this.buttonComplete.TabIndex = 3;
            this.buttonComplete.Text = "追加";
            this.buttonComplete.UseVisualStyleBackColor = true;
            this.buttonComplete.Click += new System.EventHandler(this.buttonComplete_Click);
            // 
            // labelMarker
            // 
            this.labelMarker.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.labelMarker.AutoSize = true;
            this.labelMarker.Font = new System.Drawing.Font("Yu Gothic UI", 12F);
            this.labelMarker.Location = new System.Drawing.Point(5, 260);
            this.labelMarker.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.labelMarker.Name = "labelMarker";
            this.labelMarker.Size = new System.Drawing.Size(86, 34);
            this.labelMarker.TabIndex = 10;
            this.labelMarker.Text = "マーカー設定";
            this.labelMarker.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelMarker
            // 
            this.panelMarker.Controls.Add(this.buttonMarkColor);
            this.panelMarker.Controls.Add(this.comboBoxMarker);
            this.panelMarker.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMarker.Location = new System.Drawing.Point(175, 259);
            this.panelMarker.Name = "panelMarker";
            this.panelMarker.Size = new System.Drawing.Size(366, 36);
            this.panelMarker.TabIndex = 11;
            // 
            // buttonMarkColor
            // 
            this.buttonMarkColor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonMarkColor.Font = new System.Drawing.Font("Yu Gothic UI", 10F);
            this.buttonMarkColor.Location = new System.Drawing.Point(59, 6);
            this.buttonMarkColor.Name = "buttonMarkColor";
            this.buttonMarkColor.Size = new System.Drawing.Size(100, 25);
            this.buttonMarkColor.TabIndex = 1;
            this.buttonMarkColor.Text = "マーカー色設定";
            this.buttonMarkColor.UseVisualStyleBackColor = true;
            this.buttonMarkColor.Click += new System.EventHandler(this.buttonMarkColor_Click);
            // 
            // comboBoxMarker
            // 
            this.comboBoxMarker.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxMarker.Font = new System.Drawing.Font("Yu Gothic UI", 12F);
            this.comboBoxMarker.FormattingEnabled = true;
            this.comboBoxMarker.Location = new System.Drawing.Point(3, 6);
            this.comboBoxMarker.Name = "comboBoxMarker";
            this.comboBoxMarker.Size = new System.Drawing.Size(50, 29);
            this.comboBoxMarker.TabIndex = 0;
            // 
            // labelClickWord
            // 
            this.labelClickWord.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.labelClickWord.AutoSize = true;
            this.labelClickWord.Enabled = false;
            this.labelClickWord.Font = new System.Drawing.Font("Yu Gothic UI", 12F);
            this.labelClickWord.Location = new System.Drawing.Point(5, 218);
            this.labelClickWord.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.labelClickWord.Name = "labelClickWord";
            this.labelClickWord.Size = new System.Drawing.Size(104, 34);
            this.labelClickWord.TabIndex = 8;
            this.labelClickWord.Text = "クリック文字列";
            this.labelClickWord.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxClickWord
            // 
            this.textBoxClickWord.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxClickWord.Enabled = false;
            this.textBoxClickWord.Font = new System.Drawing.Font("Yu Gothic UI", 12F);
            this.textBoxClickWord.Location = new System.Drawing.Point(177, 220);
            this.textBoxClickWord.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.textBoxClickWord.Name = "textBoxClickWord";
            this.textBoxClickWord.Size = new System.Drawing.Size(362, 29);
            this.textBoxClickWord.TabIndex = 9;
            this.textBoxClickWord.Text = "メンテナンス予告";
            // 
            // checkBoxClickCheck
            // 
            this.checkBoxClickCheck.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxClickCheck.AutoSize = true;
            this.tableLayoutPanelListAdd.SetColumnSpan(this.checkBoxClickCheck, 2);
            this.checkBoxClickCheck.Font = new System.Drawing.Font("Yu Gothic UI", 12F);
            this.checkBoxClickCheck.Location = new System.Drawing.Point(5, 176);
            this.checkBoxClickCheck.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.checkBoxClickCheck.Name = "checkBoxClickCheck";
            this.checkBoxClickCheck.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.checkBoxClickCheck.Size = new System.Drawing.Size(243, 34);
            this.checkBoxClickCheck.TabIndex = 0;
            this.checkBoxClickCheck.Text = "クリックによるページ更新を試みる";
            this.checkBoxClickCheck.UseVisualStyleBackColor = true;
            this.checkBoxClickCheck.CheckedChanged += new System.EventHandler(this.checkBoxClickCheck_CheckedChanged);
            // 
            // labelExample
            // 
            this.labelExample.AutoSize = true;
            this.labelExample.Location = new System.Drawing.Point(175, 126);
            this.labelExample.Name = "labelExample";
            this.labelExample.Size = new System.Drawing.Size(235, 45);
            this.labelExample.TabIndex = 12;
            this.labelExample.Text = "例）\r\n■メンテナンス実施日時\u3000\u3000<=この部分を入力\r\n\u30002112年9月3日12:00～16:00予定";
            // 
            // FmListSetting
            // 
            this.AcceptButton = this.buttonComplete;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 354);
            this.Controls.Add(this.tableLayoutPanelListAdd);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(560, 393);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(560, 393);
            this.Name = "FmListSetting";
            this.ShowInTaskbar = false;
            this.Text = "FmListSetting";
            this.Load += new System.EventHandler(this.FormListSetting_Load);
            this.tableLayoutPanelListAdd.ResumeLayout(false);
            this.tableLayoutPanelListAdd.PerformLayout();
            this.panelButton.ResumeLayout(false);
            this.panelMarker.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelListAdd;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelURL;
        private System.Windows.Forms.Label labelSearch;
        private System.Windows.Forms.CheckBox checkBoxClickCheck;
        private System.Windows.Forms.Button buttonComplete;
        private System.Windows.Forms.TextBox textBoxTitle;
        private System.Windows.Forms.TextBox textBoxSearch;
        private System.Windows.Forms.TextBox textBoxURL;
        private System.Windows.Forms.Panel panelButton;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.TextBox textBoxClickWord;
        private System.Windows.Forms.Label labelClickWord;
        private System.Windows.Forms.Label labelMarker;
        private System.Windows.Forms.Panel panelMarker;
        private System.Windows.Forms.Button buttonMarkColor;
        private System.Windows.Forms.ComboBox comboBoxMarker;
        private System.Windows.Forms.Label labelExample;
    }
}
