namespace WM
{
    partial class FmMain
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
            menuStripMain = new MenuStrip();
            toolStripMenuItemAdd = new ToolStripMenuItem();
            toolStripMenuItemEdit = new ToolStripMenuItem();
            toolStripMenuItemDelete = new ToolStripMenuItem();
            toolStripMenuItemUpdate = new ToolStripMenuItem();
            toolStripMenuItemLog = new ToolStripMenuItem();
            toolStripMenuItemOption = new ToolStripMenuItem();
            toolStripMenuItemAbout = new ToolStripMenuItem();
            splitContainerMain = new SplitContainer();
            tableLayoutPanelCalendar = new TableLayoutPanel();
            flowLayoutPanelDetail = new FlowLayoutPanel();
            flowLayoutPanelTitle = new FlowLayoutPanel();
            menuStripMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainerMain).BeginInit();
            splitContainerMain.Panel1.SuspendLayout();
            splitContainerMain.Panel2.SuspendLayout();
            splitContainerMain.SuspendLayout();
            SuspendLayout();
            // 
            // menuStripMain
            // 
            menuStripMain.Items.AddRange(new ToolStripItem[] { toolStripMenuItemAdd, toolStripMenuItemEdit, toolStripMenuItemDelete, toolStripMenuItemUpdate, toolStripMenuItemLog, toolStripMenuItemOption, toolStripMenuItemAbout });
            menuStripMain.Location = new Point(0, 0);
            menuStripMain.Name = "menuStripMain";
            menuStripMain.Size = new Size(804, 24);
            menuStripMain.TabIndex = 0;
            // 
            // toolStripMenuItemAdd
            // 
            toolStripMenuItemAdd.Name = "toolStripMenuItemAdd";
            toolStripMenuItemAdd.Size = new Size(79, 20);
            toolStripMenuItemAdd.Text = "タイトル追加";
            toolStripMenuItemAdd.Click += toolStripMenuItemAdd_Click;
            // 
            // toolStripMenuItemEdit
            // 
            toolStripMenuItemEdit.Name = "toolStripMenuItemEdit";
            toolStripMenuItemEdit.Size = new Size(79, 20);
            toolStripMenuItemEdit.Text = "タイトル編集";
            toolStripMenuItemEdit.Click += toolStripMenuItemEdit_Click;
            // 
            // toolStripMenuItemDelete
            // 
            toolStripMenuItemDelete.Name = "toolStripMenuItemDelete";
            toolStripMenuItemDelete.Size = new Size(79, 20);
            toolStripMenuItemDelete.Text = "タイトル削除";
            toolStripMenuItemDelete.Click += toolStripMenuItemDelete_Click;
            // 
            // toolStripMenuItemUpdate
            // 
            toolStripMenuItemUpdate.Name = "toolStripMenuItemUpdate";
            toolStripMenuItemUpdate.Size = new Size(127, 20);
            toolStripMenuItemUpdate.Text = "メンテナンス情報取得";
            toolStripMenuItemUpdate.Click += toolStripMenuItemUpdate_Click;
            // 
            // toolStripMenuItemLog
            // 
            toolStripMenuItemLog.Name = "toolStripMenuItemLog";
            toolStripMenuItemLog.Size = new Size(55, 20);
            toolStripMenuItemLog.Text = "取得ログ";
            toolStripMenuItemLog.Click += toolStripMenuItemLog_Click;
            // 
            // toolStripMenuItemOption
            // 
            toolStripMenuItemOption.Name = "toolStripMenuItemOption";
            toolStripMenuItemOption.Size = new Size(43, 20);
            toolStripMenuItemOption.Text = "設定";
            toolStripMenuItemOption.Click += toolStripMenuItemOption_Click;
            // 
            // toolStripMenuItemAbout
            // 
            toolStripMenuItemAbout.Name = "toolStripMenuItemAbout";
            toolStripMenuItemAbout.Size = new Size(115, 20);
            toolStripMenuItemAbout.Text = "いつめんちについて";
            toolStripMenuItemAbout.Click += toolStripMenuItemAbout_Click;
            // 
            // splitContainerMain
            // 
            splitContainerMain.Dock = DockStyle.Fill;
            splitContainerMain.Location = new Point(0, 24);
            splitContainerMain.Name = "splitContainerMain";
            // 
            // splitContainerMain.Panel1
            // 
            splitContainerMain.Panel1.Controls.Add(tableLayoutPanelCalendar);
            splitContainerMain.Panel1.Controls.Add(flowLayoutPanelDetail);
            // 
            // splitContainerMain.Panel2
            // 
            splitContainerMain.Panel2.Controls.Add(flowLayoutPanelTitle);
            splitContainerMain.Size = new Size(804, 457);
            splitContainerMain.SplitterDistance = 548;
            splitContainerMain.TabIndex = 1;
            // 
            // tableLayoutPanelCalendar
            // 
            tableLayoutPanelCalendar.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            tableLayoutPanelCalendar.ColumnCount = 7;
            tableLayoutPanelCalendar.Dock = DockStyle.Fill;
            tableLayoutPanelCalendar.Location = new Point(0, 0);
            tableLayoutPanelCalendar.Name = "tableLayoutPanelCalendar";
            tableLayoutPanelCalendar.Size = new Size(548, 317);
            tableLayoutPanelCalendar.TabIndex = 0;
            // 
            // flowLayoutPanelDetail
            // 
            flowLayoutPanelDetail.AutoScroll = true;
            flowLayoutPanelDetail.BorderStyle = BorderStyle.FixedSingle;
            flowLayoutPanelDetail.Dock = DockStyle.Bottom;
            flowLayoutPanelDetail.FlowDirection = FlowDirection.TopDown;
            flowLayoutPanelDetail.Location = new Point(0, 317);
            flowLayoutPanelDetail.Name = "flowLayoutPanelDetail";
            flowLayoutPanelDetail.Size = new Size(548, 140);
            flowLayoutPanelDetail.TabIndex = 1;
            flowLayoutPanelDetail.WrapContents = false;
            // 
            // flowLayoutPanelTitle
            // 
            flowLayoutPanelTitle.AutoScroll = true;
            flowLayoutPanelTitle.BackColor = SystemColors.ControlLightLight;
            flowLayoutPanelTitle.Dock = DockStyle.Fill;
            flowLayoutPanelTitle.FlowDirection = FlowDirection.TopDown;
            flowLayoutPanelTitle.Location = new Point(0, 0);
            flowLayoutPanelTitle.Name = "flowLayoutPanelTitle";
            flowLayoutPanelTitle.Size = new Size(252, 457);
            flowLayoutPanelTitle.TabIndex = 0;
            flowLayoutPanelTitle.WrapContents = false;
            // 
            // FmMain
            // 
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(804, 481);
            Controls.Add(splitContainerMain);
            Controls.Add(menuStripMain);
            MainMenuStrip = menuStripMain;
            Name = "FmMain";
            Text = "FmMain";
            Load += FmMain_Load;
            Shown += FmMain_Shown;
            FormClosed += FmMain_FormClosed;
            menuStripMain.ResumeLayout(false);
            menuStripMain.PerformLayout();
            splitContainerMain.Panel1.ResumeLayout(false);
            splitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerMain).EndInit();
            splitContainerMain.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private MenuStrip menuStripMain;
        private ToolStripMenuItem toolStripMenuItemAdd;
        private ToolStripMenuItem toolStripMenuItemEdit;
        private ToolStripMenuItem toolStripMenuItemDelete;
        private ToolStripMenuItem toolStripMenuItemUpdate;
        private ToolStripMenuItem toolStripMenuItemLog;
        private ToolStripMenuItem toolStripMenuItemOption;
        private ToolStripMenuItem toolStripMenuItemAbout;
        private SplitContainer splitContainerMain;
        private TableLayoutPanel tableLayoutPanelCalendar;
        private FlowLayoutPanel flowLayoutPanelDetail;
        private FlowLayoutPanel flowLayoutPanelTitle;
    }
}
