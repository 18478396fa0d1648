namespace WM
{
    partial class UcMaintenanceDetail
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
            tableLayoutPanelMain = new TableLayoutPanel();
            labelMark = new Label();
            labelTitle = new Label();
            labelDateText = new Label();
            labelDatePeriod = new Label();
            tableLayoutPanelMain.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            tableLayoutPanelMain.ColumnCount = 3;
            tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 24F));
            tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 136F));
            tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanelMain.Controls.Add(labelMark, 0, 0);
            tableLayoutPanelMain.Controls.Add(labelTitle, 1, 0);
            tableLayoutPanelMain.Controls.Add(labelDateText, 1, 1);
            tableLayoutPanelMain.Controls.Add(labelDatePeriod, 2, 1);
            tableLayoutPanelMain.Dock = DockStyle.Fill;
            tableLayoutPanelMain.Font = new Font("Yu Gothic UI", 12F);
            tableLayoutPanelMain.Location = new Point(0, 0);
            tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            tableLayoutPanelMain.RowCount = 3;
            tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
            tableLayoutPanelMain.Size = new Size(360, 70);
            tableLayoutPanelMain.TabIndex = 0;
            // 
            // labelMark
            // 
            labelMark.AutoSize = true;
            labelMark.Dock = DockStyle.Fill;
            labelMark.Font = new Font("Yu Gothic UI", 12F);
            labelMark.Location = new Point(3, 0);
            labelMark.Name = "labelMark";
            labelMark.Size = new Size(18, 26);
            labelMark.TabIndex = 0;
            labelMark.Text = "■";
            labelMark.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labelTitle
            // 
            labelTitle.AutoSize = true;
            tableLayoutPanelMain.SetColumnSpan(labelTitle, 2);
            labelTitle.Dock = DockStyle.Fill;
            labelTitle.Font = new Font("Yu Gothic UI", 12F);
            labelTitle.Location = new Point(27, 0);
            labelTitle.Name = "labelTitle";
            labelTitle.Size = new Size(330, 26);
            labelTitle.TabIndex = 1;
            labelTitle.Text = "ゲームタイトル";
            labelTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelDateText
            // 
            labelDateText.AutoSize = true;
            labelDateText.Dock = DockStyle.Fill;
            labelDateText.Location = new Point(27, 26);
            labelDateText.Name = "labelDateText";
            labelDateText.Size = new Size(130, 26);
            labelDateText.TabIndex = 2;
            labelDateText.Text = "メンテナンス時刻：";
            labelDateText.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelDatePeriod
            // 
            labelDatePeriod.AutoSize = true;
            labelDatePeriod.Dock = DockStyle.Fill;
            labelDatePeriod.Location = new Point(163, 26);
            labelDatePeriod.Name = "labelDatePeriod";
            labelDatePeriod.Size = new Size(194, 26);
            labelDatePeriod.TabIndex = 4;
            labelDatePeriod.Text = "HH:mm ～ HH:mm";
            labelDatePeriod.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // UcMaintenanceDetail
            // 
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanelMain);
            Name = "UcMaintenanceDetail";
            Size = new Size(360, 70);
            tableLayoutPanelMain.ResumeLayout(false);
            tableLayoutPanelMain.PerformLayout();
            ResumeLayout(false);
        }

        private TableLayoutPanel tableLayoutPanelMain;
        private Label labelMark;
        private Label labelTitle;
        private Label labelDateText;
        private Label labelDatePeriod;
    }
}
