namespace WM
{
    partial class UcDayUnit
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
            tableLayoutPanelBase = new TableLayoutPanel();
            labelDate = new Label();
            flowLayoutPanelIcon = new FlowLayoutPanel();
            tableLayoutPanelBase.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanelBase
            // 
            tableLayoutPanelBase.BackColor = SystemColors.ControlLightLight;
            tableLayoutPanelBase.ColumnCount = 1;
            tableLayoutPanelBase.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanelBase.Controls.Add(labelDate, 0, 0);
            tableLayoutPanelBase.Controls.Add(flowLayoutPanelIcon, 0, 1);
            tableLayoutPanelBase.Dock = DockStyle.Fill;
            tableLayoutPanelBase.Location = new Point(0, 0);
            tableLayoutPanelBase.Margin = new Padding(0);
            tableLayoutPanelBase.Name = "tableLayoutPanelBase";
            tableLayoutPanelBase.RowCount = 2;
            tableLayoutPanelBase.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            tableLayoutPanelBase.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanelBase.Size = new Size(148, 148);
            tableLayoutPanelBase.TabIndex = 0;
            tableLayoutPanelBase.Click += tableLayoutPanelBase_Click;
            // 
            // labelDate
            // 
            labelDate.AutoSize = true;
            labelDate.Dock = DockStyle.Fill;
            labelDate.Font = new Font("Yu Gothic UI", 12F);
            labelDate.Location = new Point(0, 0);
            labelDate.Margin = new Padding(0);
            labelDate.Name = "labelDate";
            labelDate.Size = new Size(148, 24);
            labelDate.TabIndex = 0;
            labelDate.Text = "MM/DD";
            labelDate.TextAlign = ContentAlignment.MiddleCenter;
            labelDate.Click += labelDate_Click;
            // 
            // flowLayoutPanelIcon
            // 
            flowLayoutPanelIcon.BackColor = SystemColors.ControlLightLight;
            flowLayoutPanelIcon.Dock = DockStyle.Fill;
            flowLayoutPanelIcon.Location = new Point(3, 27);
            flowLayoutPanelIcon.Name = "flowLayoutPanelIcon";
            flowLayoutPanelIcon.Padding = new Padding(0, 4, 0, 0);
            flowLayoutPanelIcon.Size = new Size(142, 118);
            flowLayoutPanelIcon.TabIndex = 1;
            flowLayoutPanelIcon.Click += flowLayoutPanelIcon_Click;
            // 
            // UcDayUnit
            // 
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            BorderStyle = BorderStyle.FixedSingle;
            Controls.Add(tableLayoutPanelBase);
            Cursor = Cursors.Hand;
            Name = "UcDayUnit";
            Size = new Size(148, 148);
            Load += UcDayUnit_Load;
            tableLayoutPanelBase.ResumeLayout(false);
            tableLayoutPanelBase.PerformLayout();
            ResumeLayout(false);
        }

        private TableLayoutPanel tableLayoutPanelBase;
        private Label labelDate;
        private FlowLayoutPanel flowLayoutPanelIcon;
    }
}
