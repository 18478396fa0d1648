/*
 * A calendar day cell. The constructor stores the date as text in Tag and tints the date label by
 * comparing the date with Define.Today. Clicks on the inner table, the date label, the icon panel
 * and every added mark label are re-raised as the cell's own Click, so one handler on the cell
 * covers them all. Marks are appended to or cleared from the icon panel.
 */
namespace WM
{
    public partial class UcDayUnit : UserControl
    {
        public UcDayUnit(DateTime date)
        {
            InitializeComponent();

            Tag = date.ToString(Define.DateYMDFormat);
            this.labelDate.Text = date.ToString(Define.DateMDFormat);
            // CompareTo compares the full DateTime, time of day included, so only an exact match
            // with Define.Today gets the green tint.
            int result = date.CompareTo(Define.Today);
            if (result < 0)
            {
                this.labelDate.BackColor = System.Drawing.Color.DarkGray;
            }
            else if (result == 0)
            {
                this.labelDate.BackColor = System.Drawing.Color.LightGreen;
            }
        }

        private void UcDayUnit_Load(object sender, EventArgs e)
        {
            this.Dock = DockStyle.Fill;
        }

        private void tableLayoutPanelBase_Click(object sender, EventArgs e)
        {
            this.OnClick(e);
        }

        private void labelDate_Click(object sender, EventArgs e)
        {
            this.OnClick(e);
        }

        private void flowLayoutPanelIcon_Click(object sender, EventArgs e)
        {
            this.OnClick(e);
        }

        private void addLabel_Click(object sender, EventArgs e)
        {
            this.OnClick(e);
        }

        public bool isMatchDay(ClMaintenanceUnit maintenance)
        {
            string unitDate = maintenance.period.startDate.ToString(Define.DateYMDFormat);
            // Equals(object, object) is true only when Tag is a string holding the same text, in
            // the same Define.DateYMDFormat set in the constructor.
            if (Equals(Tag, unitDate))
            {
                return true;
            }
            return false;
        }

        public void addFlowLayoutPanelMark(ClMark mark)
        {
            Label addLabel = new Label();
            addLabel.AutoSize = true;
            addLabel.Margin = new Padding(0);
            addLabel.Text = mark.text;
            addLabel.ForeColor = mark.color;
            addLabel.Click += new EventHandler(addLabel_Click);
            this.flowLayoutPanelIcon.Controls.Add(addLabel);
        }

        public void clearFlowLayoutPanelMark()
        {
            // Disposing a child removes it from Controls, so index 0 moves to the next label and
            // the loop ends when the panel is empty.
            while (this.flowLayoutPanelIcon.Controls.Count > 0)
            {
                this.flowLayoutPanelIcon.Controls[0].Dispose();
            }
        }
    }
}
