namespace WM
{
    partial class FmOption
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            numericUpDownTimeOut = new NumericUpDown();
            labelTimeOut = new Label();
            groupBoxGetInfo = new GroupBox();
            numericUpDownLogCount = new NumericUpDown();
            labelLogCount = new Label();
            checkBoxAutoUpdate = new CheckBox();
            labelTimeOutUnit = new Label();
            panel1 = new Panel();
            buttonCancel = new Button();
            buttonOK = new Button();
            groupBoxCalendar = new GroupBox();
            labelWeekAfter = new Label();
            labelAfter = new Label();
            numericUpDownWeekAfter = new NumericUpDown();
            labelWeekBefore = new Label();
            numericUpDownWeekBefore = new NumericUpDown();
            labelBefore = new Label();
            groupBoxSave = new GroupBox();
            labelCacheSize = new Label();
            buttonCache = new Button();
            labelCache = new Label();
            labelStorageDaysMaintenance = new Label();
            numericUpDownStorageDaysMaintenance = new NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)numericUpDownTimeOut).BeginInit();
            groupBoxGetInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDownLogCount).BeginInit();
            panel1.SuspendLayout();
            groupBoxCalendar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDownWeekAfter).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDownWeekBefore).BeginInit();
            groupBoxSave.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDownStorageDaysMaintenance).BeginInit();
            SuspendLayout();
            // 
            // numericUpDownTimeOut
            // 
            numericUpDownTimeOut.Location = new Point(114, 20);
            numericUpDownTimeOut.Maximum = new decimal(new int[] { 20000, 0, 0, 0 });
            numericUpDownTimeOut.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDownTimeOut.Name = "numericUpDownTimeOut";
            numericUpDownTimeOut.Size = new Size(60, 25);
            numericUpDownTimeOut.TabIndex = 0;
            numericUpDownTimeOut.TextAlign = HorizontalAlignment.Right;
            numericUpDownTimeOut.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // labelTimeOut
            // 
            labelTimeOut.AutoSize = true;
            labelTimeOut.Location = new Point(6, 22);
            labelTimeOut.Margin = new Padding(3, 0, 0, 0);
            labelTimeOut.Name = "labelTimeOut";
            labelTimeOut.Size = new Size(105, 17);
            labelTimeOut.TabIndex = 1;
            labelTimeOut.Text = "接続タイムアウト：";
            // 
            // groupBoxGetInfo
            // 
            groupBoxGetInfo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            groupBoxGetInfo.BackColor = SystemColors.Control;
            groupBoxGetInfo.Controls.Add(numericUpDownLogCount);
            groupBoxGetInfo.Controls.Add(labelLogCount);
            groupBoxGetInfo.Controls.Add(checkBoxAutoUpdate);
            groupBoxGetInfo.Controls.Add(labelTimeOutUnit);
            groupBoxGetInfo.Controls.Add(numericUpDownTimeOut);
            groupBoxGetInfo.Controls.Add(labelTimeOut);
            groupBoxGetInfo.Location = new Point(12, 102);
            groupBoxGetInfo.Name = "groupBoxGetInfo";
            groupBoxGetInfo.Size = new Size(440, 112);
            groupBoxGetInfo.TabIndex = 1;
            groupBoxGetInfo.TabStop = false;
            groupBoxGetInfo.Text = "メンテナンス情報取得";
            // 
            // numericUpDownLogCount
            // 
            numericUpDownLogCount.Location = new Point(88, 78);
            numericUpDownLogCount.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            numericUpDownLogCount.Name = "numericUpDownLogCount";
            numericUpDownLogCount.Size = new Size(48, 25);
            numericUpDownLogCount.TabIndex = 5;
            numericUpDownLogCount.TextAlign = HorizontalAlignment.Right;
            numericUpDownLogCount.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // labelLogCount
            // 
            labelLogCount.AutoSize = true;
            labelLogCount.Location = new Point(6, 80);
            labelLogCount.Margin = new Padding(3, 0, 0, 0);
            labelLogCount.Name = "labelLogCount";
            labelLogCount.Size = new Size(79, 17);
            labelLogCount.TabIndex = 4;
            labelLogCount.Text = "ログ表示数：";
            // 
            // checkBoxAutoUpdate
            // 
            checkBoxAutoUpdate.AutoSize = true;
            checkBoxAutoUpdate.Location = new Point(6, 51);
            checkBoxAutoUpdate.Name = "checkBoxAutoUpdate";
            checkBoxAutoUpdate.Size = new Size(293, 21);
            checkBoxAutoUpdate.TabIndex = 1;
            checkBoxAutoUpdate.Text = "アプリケーション起動時にメンテナンス情報を取得する";
            checkBoxAutoUpdate.UseVisualStyleBackColor = true;
            // 
            // labelTimeOutUnit
            // 
            labelTimeOutUnit.AutoSize = true;
            labelTimeOutUnit.Location = new Point(180, 22);
            labelTimeOutUnit.Name = "labelTimeOutUnit";
            labelTimeOutUnit.Size = new Size(81, 17);
            labelTimeOutUnit.TabIndex = 3;
            labelTimeOutUnit.Text = "ms（ミリ秒）";
            // 
            // panel1
            // 
            panel1.Controls.Add(buttonCancel);
            panel1.Controls.Add(buttonOK);
            panel1.Dock = DockStyle.Bottom;
            panel1.Location = new Point(0, 341);
            panel1.Name = "panel1";
            panel1.Size = new Size(464, 40);
            panel1.TabIndex = 99;
            // 
            // buttonCancel
            // 
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Location = new Point(386, 6);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(75, 28);
            buttonCancel.TabIndex = 1;
            buttonCancel.Text = "キャンセル";
            buttonCancel.UseVisualStyleBackColor = true;
            buttonCancel.Click += buttonCancel_Click;
            // 
            // buttonOK
            // 
            buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonOK.Location = new Point(305, 6);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(75, 28);
            buttonOK.TabIndex = 0;
            buttonOK.Text = "OK";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += buttonOK_Click;
            // 
            // groupBoxCalendar
            // 
            groupBoxCalendar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            groupBoxCalendar.Controls.Add(labelWeekAfter);
            groupBoxCalendar.Controls.Add(labelAfter);
            groupBoxCalendar.Controls.Add(numericUpDownWeekAfter);
            groupBoxCalendar.Controls.Add(labelWeekBefore);
            groupBoxCalendar.Controls.Add(numericUpDownWeekBefore);
            groupBoxCalendar.Controls.Add(labelBefore);
            groupBoxCalendar.Location = new Point(12, 12);
            groupBoxCalendar.Name = "groupBoxCalendar";
            groupBoxCalendar.Size = new Size(440, 84);
            groupBoxCalendar.TabIndex = 0;
            groupBoxCalendar.TabStop = false;
            groupBoxCalendar.Text = "カレンダー表示";
            // 
            // labelWeekAfter
            // 
            labelWeekAfter.AutoSize = true;
            labelWeekAfter.Location = new Point(99, 53);
            labelWeekAfter.Margin = new Padding(0, 0, 3, 0);
            labelWeekAfter.Name = "labelWeekAfter";
            labelWeekAfter.Size = new Size(88, 17);
            labelWeekAfter.TabIndex = 5;
            labelWeekAfter.Text = "週まで表示する";
            // 
            // labelAfter
            // 
            labelAfter.AutoSize = true;
            labelAfter.Location = new Point(6, 53);
            labelAfter.Margin = new Padding(3, 0, 0, 0);
            labelAfter.Name = "labelAfter";
            labelAfter.Size = new Size(47, 17);
            labelAfter.TabIndex = 4;
            labelAfter.Text = "未来：";
            // 
            // numericUpDownWeekAfter
            // 
            numericUpDownWeekAfter.Location = new Point(56, 51);
            numericUpDownWeekAfter.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            numericUpDownWeekAfter.Name = "numericUpDownWeekAfter";
            numericUpDownWeekAfter.Size = new Size(40, 25);
            numericUpDownWeekAfter.TabIndex = 1;
            numericUpDownWeekAfter.TextAlign = HorizontalAlignment.Right;
            // 
            // labelWeekBefore
            // 
            labelWeekBefore.AutoSize = true;
            labelWeekBefore.Location = new Point(99, 22);
            labelWeekBefore.Margin = new Padding(0, 0, 3, 0);
            labelWeekBefore.Name = "labelWeekBefore";
            labelWeekBefore.Size = new Size(88, 17);
            labelWeekBefore.TabIndex = 2;
            labelWeekBefore.Text = "週まで表示する";
            // 
            // numericUpDownWeekBefore
            // 
            numericUpDownWeekBefore.Location = new Point(56, 20);
            numericUpDownWeekBefore.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            numericUpDownWeekBefore.Name = "numericUpDownWeekBefore";
            numericUpDownWeekBefore.Size = new Size(40, 25);
            numericUpDownWeekBefore.TabIndex = 0;
            numericUpDownWeekBefore.TextAlign = HorizontalAlignment.Right;
            // 
            // labelBefore
            // 
            labelBefore.AutoSize = true;
            labelBefore.Location = new Point(6, 22);
            labelBefore.Margin = new Padding(3, 0, 0, 0);
            labelBefore.Name = "labelBefore";
            labelBefore.Size = new Size(47, 17);
            labelBefore.TabIndex = 0;
            labelBefore.Text = "過去：";
            // 
            // groupBoxSave
            // 
            groupBoxSave.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            groupBoxSave.Controls.Add(labelCacheSize);
            groupBoxSave.Controls.Add(buttonCache);
            groupBoxSave.Controls.Add(labelCache);
            groupBoxSave.Controls.Add(labelStorageDaysMaintenance);
            groupBoxSave.Controls.Add(numericUpDownStorageDaysMaintenance);
            groupBoxSave.Location = new Point(12, 220);
            groupBoxSave.Name = "groupBoxSave";
            groupBoxSave.Size = new Size(440, 116);
            groupBoxSave.TabIndex = 2;
            groupBoxSave.TabStop = false;
            groupBoxSave.Text = "保存";
            // 
            // labelCacheSize
            // 
            labelCacheSize.AutoSize = true;
            labelCacheSize.Location = new Point(310, 56);
            labelCacheSize.Margin = new Padding(0, 0, 3, 0);
            labelCacheSize.Name = "labelCacheSize";
            labelCacheSize.Size = new Size(77, 17);
            labelCacheSize.TabIndex = 4;
            labelCacheSize.Text = "サイズ計算中";
            // 
            // buttonCache
            // 
            buttonCache.Location = new Point(6, 76);
            buttonCache.Name = "buttonCache";
            buttonCache.Size = new Size(130, 28);
            buttonCache.TabIndex = 3;
            buttonCache.Text = "削除する";
            buttonCache.UseVisualStyleBackColor = true;
            buttonCache.Click += buttonCache_Click;
            // 
            // labelCache
            // 
            labelCache.AutoSize = true;
            labelCache.Location = new Point(6, 56);
            labelCache.Margin = new Padding(3, 0, 0, 0);
            labelCache.Name = "labelCache";
            labelCache.Size = new Size(304, 17);
            labelCache.TabIndex = 2;
            labelCache.Text = "次回起動時にキャッシュされた画像やファイルを削除する：";
            // 
            // labelStorageDaysMaintenance
            // 
            labelStorageDaysMaintenance.AutoSize = true;
            labelStorageDaysMaintenance.Location = new Point(56, 22);
            labelStorageDaysMaintenance.Margin = new Padding(0, 0, 3, 0);
            labelStorageDaysMaintenance.Name = "labelStorageDaysMaintenance";
            labelStorageDaysMaintenance.Size = new Size(207, 17);
            labelStorageDaysMaintenance.TabIndex = 1;
            labelStorageDaysMaintenance.Text = "日前までのメンテナンス情報を保存する";
            // 
            // numericUpDownStorageDaysMaintenance
            // 
            numericUpDownStorageDaysMaintenance.Location = new Point(6, 20);
            numericUpDownStorageDaysMaintenance.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            numericUpDownStorageDaysMaintenance.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDownStorageDaysMaintenance.Name = "numericUpDownStorageDaysMaintenance";
            numericUpDownStorageDaysMaintenance.Size = new Size(48, 25);
            numericUpDownStorageDaysMaintenance.TabIndex = 0;
            numericUpDownStorageDaysMaintenance.TextAlign = HorizontalAlignment.Right;
            numericUpDownStorageDaysMaintenance.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // FmOption
            // 
            AcceptButton = buttonOK;
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = buttonCancel;
            ClientSize = new Size(464, 381);
            Controls.Add(panel1);
            Controls.Add(groupBoxSave);
            Controls.Add(groupBoxCalendar);
            Controls.Add(groupBoxGetInfo);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FmOption";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "FmOption";
            Load += FmOption_Load;
            Shown += FmOption_Shown;
            ((System.ComponentModel.ISupportInitialize)numericUpDownTimeOut).EndInit();
            groupBoxGetInfo.ResumeLayout(false);
            groupBoxGetInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDownLogCount).EndInit();
            panel1.ResumeLayout(false);
            groupBoxCalendar.ResumeLayout(false);
            groupBoxCalendar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDownWeekAfter).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDownWeekBefore).EndInit();
            groupBoxSave.ResumeLayout(false);
            groupBoxSave.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDownStorageDaysMaintenance).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private NumericUpDown numericUpDownTimeOut;
        private Label labelTimeOut;
        private GroupBox groupBoxGetInfo;
        private Label labelTimeOutUnit;
        private CheckBox checkBoxAutoUpdate;
        private Panel panel1;
        private Button buttonCancel;
        private Button buttonOK;
        private GroupBox groupBoxCalendar;
        private NumericUpDown numericUpDownWeekBefore;
        private Label labelBefore;
        private Label labelWeekAfter;
        private Label labelAfter;
        private NumericUpDown numericUpDownWeekAfter;
        private Label labelWeekBefore;
        private GroupBox groupBoxSave;
        private NumericUpDown numericUpDownStorageDaysMaintenance;
        private Label labelStorageDaysMaintenance;
        private Label labelLogCount;
        private NumericUpDown numericUpDownLogCount;
        private Label labelCache;
        private Button buttonCache;
        private Label labelCacheSize;
    }
}
