namespace WM
{
    partial class UcRegisterUnit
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
            tableLayoutPanelMain.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            tableLayoutPanelMain.ColumnCount = 2;
            tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanelMain.Controls.Add(labelMark, 0, 0);
            tableLayoutPanelMain.Controls.Add(labelTitle, 1, 0);
            tableLayoutPanelMain.Dock = DockStyle.Fill;
            tableLayoutPanelMain.Location = new Point(0, 0);
            tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            tableLayoutPanelMain.RowCount = 1;
            tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanelMain.Size = new Size(232, 24);
            tableLayoutPanelMain.TabIndex = 2;
            // 
            // labelMark
            // 
            labelMark.AutoSize = true;
            labelMark.Dock = DockStyle.Fill;
            labelMark.Location = new Point(0, 0);
            labelMark.Margin = new Padding(0);
            labelMark.Name = "labelMark";
            labelMark.Size = new Size(20, 24);
            labelMark.TabIndex = 2;
            labelMark.Text = "■";
            labelMark.TextAlign = ContentAlignment.TopCenter;
            labelMark.MouseDown += labelMark_MouseDown;
            // 
            // labelTitle
            // 
            labelTitle.AutoEllipsis = true;
            labelTitle.Dock = DockStyle.Fill;
            labelTitle.Location = new Point(23, 0);
            labelTitle.Name = "labelTitle";
            labelTitle.Size = new Size(206, 24);
            labelTitle.TabIndex = 4;
            labelTitle.Text = "TitleText";
            labelTitle.MouseDown += labelTitle_MouseDown;
            // 
            // UcRegisterUnit
            // 
            AutoScaleDimensions = new SizeF(9F, 21F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanelMain);
            Font = new Font("Yu Gothic UI", 12F);
            Margin = new Padding(4, 0, 4, 0);
            Name = "UcRegisterUnit";
            Size = new Size(232, 24);
            MouseDown += UcRegisterUnit_MouseDown;
            MouseUp += UcRegisterUnit_MouseUp;
            tableLayoutPanelMain.ResumeLayout(false);
            tableLayoutPanelMain.PerformLayout();
            ResumeLayout(false);
        }

        private TableLayoutPanel tableLayoutPanelMain;
        private Label labelMark;
        private Label labelTitle;
    }
}
