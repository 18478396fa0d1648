/*
 * Represents a start and end date-time with an undecided text, either set directly or parsed from
 * a regex Match with named groups. Parsing fills missing fields from a reference through
 * getDateTime: the start from today and the end from the start.
 */
using System.Text.RegularExpressions;

namespace WM
{
    public class ClPeriodUnit
    {
        /// <summary>
        /// True once the period holds parsed or assigned dates; false for the empty constructor and
        /// for a failed match.
        /// </summary>
        public bool isData { get; private set; }
        public DateTime startDate { get; private set; }
        public DateTime endDate { get; private set; }
        public string undecided { get; private set; }

        public ClPeriodUnit()
        {
            isData = false;
            startDate = DateTime.MinValue;
            endDate = DateTime.MinValue;
            undecided = string.Empty;
        }

        public ClPeriodUnit(DateTime start, DateTime end, string undecided = "")
        {
            startDate = start;
            endDate = end;
            this.undecided = undecided;
            isData = true;
        }

        public ClPeriodUnit(Match match)
        {
            var reference = DateTime.Now.Date;
            isData = match.Success;
            if (isData)
            {
                // A group that did not take part gives an empty Value, so TryParse fails and
                // leaves 0, which getDateTime treats as missing.
                int.TryParse(match.Groups["startYear"].Value, out var sy);
                int.TryParse(match.Groups["startMonth"].Value, out var sm);
                int.TryParse(match.Groups["startDay"].Value, out var sd);
                var sw = match.Groups["startWeekday"].Value;
                int.TryParse(match.Groups["startHour"].Value, out var sH);
                int.TryParse(match.Groups["startMin"].Value, out var sM);
                int.TryParse(match.Groups["endYear"].Value, out var ey);
                int.TryParse(match.Groups["endMonth"].Value, out var em);
                int.TryParse(match.Groups["endDay"].Value, out var ed);
                var ew = match.Groups["endWeekday"].Value;
                int.TryParse(match.Groups["endHour"].Value, out var eH);
                int.TryParse(match.Groups["endMin"].Value, out var eM);

                startDate = getDateTime(sy, sm, sd, sH, sM, 0, reference);
                // The start is the end's reference, so an end given only as a time, as in 10:00 to
                // 15:00, falls on the start's day.
                endDate = getDateTime(ey, em, ed, eH, eM, 0, startDate);
                undecided = match.Groups["undecided"].Value;
            }
            else
            {
                startDate = new DateTime();
                endDate = new DateTime();
                undecided = string.Empty;
            }
        }

        public static DateTime getDateTime(int year, int month, int day, int hour, int min, int sec, DateTime reference)
        {
            // 日付が変わる場合、終了日を開始日と同月にするため
            if (day <= 0) day = reference.Day;
            if (month <= 0) month = reference.Month;
            // After the fill, month is at least 1, so a missing year is always chosen here. With
            // reference month 1 and month 12 the difference is -11, giving the previous year; with
            // reference month 12 and month 2 it is 10, giving the next.
            if (year <= 0 && month != 0)
            {
                var monthDiff = reference.Month - month;
                if (monthDiff < -6) year = reference.Year - 1;
                else if (monthDiff > 6) year = reference.Year + 1;
                else year = reference.Year; 
            }
            // The DateTime constructor throws ArgumentOutOfRangeException when the combination
            // does not exist, such as day 31 in month 4.
            return new DateTime(year, month, day, hour, min, sec);
        }

        public void setData(DateTime start, DateTime end, string undecided)
        {
            startDate = start;
            endDate = end;
            this.undecided = undecided;
            isData = true;
        }

        public bool equals(ClPeriodUnit subject)
        {
            if (isData != subject.isData) return false;
            if (startDate != subject.startDate) return false;
            if (endDate != subject.endDate) return false;
            if (!string.Equals(undecided, subject.undecided)) return false;
            return true;
        }
    }
}
