/*
 * A detail row for one maintenance entry, with its mark, title and period text all filled in by
 * the three-argument constructor.
 */
namespace WM
{
    public partial class UcMaintenanceDetail : UserControl
    {
        public UcMaintenanceDetail()
        {
            InitializeComponent();
        }

        public UcMaintenanceDetail(string title, ClMark mark, ClMaintenanceUnit mu)
        {
            InitializeComponent();

            this.labelMark.Text = mark.text;
            this.labelMark.ForeColor = mark.color;
            this.labelTitle.Text = title;
            string start = mu.period.startDate.ToString(Define.DateHmFormat);
            string end = "";
            // When period.undecided holds text, that text replaces the formatted end time, so the
            // row reads as the start time, then "～", then that text.
            if (string.IsNullOrEmpty(mu.period.undecided)) {
                end = mu.period.endDate.ToString(Define.DateHmFormat);
            } else {
                end = mu.period.undecided;
            }
            this.labelDatePeriod.Text = start + " ～ " + end;
        }
    }
}
