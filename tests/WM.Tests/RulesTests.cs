/*
 * Checks the rules the main window's jobs rest on, without the window. These are reading
 * maintenance times from notice text with ClWebView2's private pattern, completing dates from a
 * reference date, and ignoring saved layout and options written by another version. They also
 * cover copying a title with its mark, rejecting a repeated maintenance window, and trimming the
 * log to its newest lines.
 */
using System.Reflection;
using System.Text.RegularExpressions;

namespace WM.Tests
{
    /// <summary>
    /// The rules the jobs rest on: dates from the page, saved records, the maintenance list and
    /// the log.
    /// </summary>
    public class RulesTests
    {
        /// <summary>
        /// Each case gives a notice text, the expected start and end as "MM/dd HH:mm", and the
        /// undecided wording. An empty end means no end time is checked.
        /// </summary>
        [Theory]
        [InlineData("2026年12月16日(水) 10:00～15:00", "12/16 10:00", "12/16 15:00", "")]
        [InlineData("12/16(水) 23:00～12/17(木) 3:00", "12/16 23:00", "12/17 03:00", "")]
        [InlineData("2026/1/5 9時30分から未定", "01/05 09:30", "", "未定")]
        [InlineData("12月16日（水曜日） 10:00 ～ 終了未定", "12/16 10:00", "", "終了未定")]
        public void DatePatternReadsTheFormsOfNoticePages(string text, string start, string end, string undecided)
        {
            string pattern = "";
            // ClWebView2 holds a control, so it is made on the UI thread
            Ui.Run(() =>
            {
                // The pattern is a private instance field, so it is read through reflection from a
                // fresh ClWebView2.
                pattern = (string)typeof(ClWebView2).GetField("timeRangePattern", BindingFlags.NonPublic | BindingFlags.Instance)!
                    .GetValue(new ClWebView2())!;
                return Task.CompletedTask;
            });
            // Other words are wrapped around the text, so the pattern must find the time in the
            // middle of a page's text.
            var period = new ClPeriodUnit(Regex.Match("お知らせ " + text + " 予定", pattern));

            Assert.True(period.isData);
            Assert.Equal(start, period.startDate.ToString("MM/dd HH:mm"));
            if (end != "")
            {
                Assert.Equal(end, period.endDate.ToString("MM/dd HH:mm"));
            }
            Assert.Equal(undecided, period.undecided);
            // A start time followed by "～" with neither an end nor an undecided word must not
            // match at all.
            Assert.False(Regex.Match("12/16(水) 10:00～", pattern).Success);
        }

        [Fact]
        public void MissingYearAndMonthComeFromTheReferenceDate()
        {
            var reference = new DateTime(2026, 12, 20);
            // With the reference 2026/12/20, a month of 0 takes December and an hour of 10 is
            // kept.
            Assert.Equal(new DateTime(2026, 12, 5, 10, 0, 0), ClPeriodUnit.getDateTime(0, 0, 5, 10, 0, 0, reference));
            // January, read in December, falls in the next year.
            Assert.Equal(new DateTime(2027, 1, 5), ClPeriodUnit.getDateTime(0, 1, 5, 0, 0, 0, reference));
            // June, read in December, stays in the same year.
            Assert.Equal(new DateTime(2026, 6, 5), ClPeriodUnit.getDateTime(0, 6, 5, 0, 0, 0, reference));
            // December, read in January 2026, falls in the previous year.
            Assert.Equal(new DateTime(2025, 12, 5), ClPeriodUnit.getDateTime(0, 12, 5, 0, 0, 0, new DateTime(2026, 1, 10)));
            // A day of 0 takes the reference's day, the 20th.
            Assert.Equal(new DateTime(2026, 12, 20, 15, 0, 0), ClPeriodUnit.getDateTime(0, 0, 0, 15, 0, 0, reference));
            // February 30 is no day, and getDateTime lets ArgumentOutOfRangeException through.
            Assert.Throws<ArgumentOutOfRangeException>(() => ClPeriodUnit.getDateTime(0, 2, 30, 0, 0, 0, reference));
        }

        [Fact]
        public void SavedLayoutAndOptionsOfAnotherVersionLeaveTheDefaults()
        {
            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);
            // The same block is written twice, one for each loader. Each block is the version
            // "0.99" followed by seven 3s, which stand where stored values would be.
            foreach (var _ in new[] { 1, 2 })
            {
                writer.Write("0.99");
                for (int i = 0; i < 7; i++)
                {
                    writer.Write(3);
                }
            }
            stream.Position = 0;
            var reader = new BinaryReader(stream);

            // Layout written with another version's mark keeps its defaults: no saved location,
            // written as (-1, -1), and a splitter at 548.
            var layout = new ClLayoutUnit();
            layout.loadBinary(reader);
            Assert.Equal(new Point(-1, -1), layout.formLocation);
            Assert.Equal(548, layout.splitterDistance);

            // The stream is rewound so the option loader reads the first block from the start.
            stream.Position = 0;
            var option = new ClOptionUnit();
            option.loadUnitBinary(reader);
            Assert.Equal(1, option.displayBeforeWeek);
            Assert.Equal(5000, option.webTimeOut);
        }

        [Fact]
        public void ACopiedTitleKeepsItsOwnMark()
        {
            var original = new ClRegisterUnit(Guid.NewGuid());
            var copy = new ClRegisterUnit(original);
            // The copy's mark is changed after copying, and the original must keep "■" in black.
            copy.mark.text = "★";
            copy.mark.color = Color.Red;

            Assert.Equal("■", original.mark.text);
            Assert.Equal(Color.Black, original.mark.color);
        }

        [Fact]
        public void MaintenanceListAddsAWindowOnlyOnce()
        {
            var start = new DateTime(2026, 12, 16, 10, 0, 0);
            var list = new VmMaintenance();
            int changed = 0;
            list.ListChanged += (s, e) => changed++;

            // A window with the same id and the same period is refused.
            Assert.True(list.addListItemDuplicateCheck(new ClMaintenanceUnit("a", new ClPeriodUnit(start, start.AddHours(5)))));
            Assert.False(list.addListItemDuplicateCheck(new ClMaintenanceUnit("a", new ClPeriodUnit(start, start.AddHours(5)))));
            // The same id with a later end is a different window.
            Assert.True(list.addListItemDuplicateCheck(new ClMaintenanceUnit("a", new ClPeriodUnit(start, start.AddHours(6))), false));
            // The same period under another id is a different window too.
            Assert.True(list.addListItemDuplicateCheck(new ClMaintenanceUnit("b", new ClPeriodUnit(start, start.AddHours(5)))));
            Assert.Equal(3, list.rList.Count);
            // Three windows are stored, yet ListChanged fires twice, so one successful add raises
            // no event. The call passing false is the only one made differently.
            Assert.Equal(2, changed);
        }

        [Fact]
        public void LogKeepsTheNewestLinesUpToTheLimit()
        {
            var log = new VmMLog();
            for (int i = 1; i <= 12; i++)
            {
                // Twelve lines with a limit of 10.
                log.addLog("line " + i, 10);
            }
            var lines = log.mLog.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

            Assert.Equal(10, lines.Length);
            Assert.EndsWith("line 3", lines[0]);
            Assert.EndsWith("line 12", lines[9]);
        }
    }
}
