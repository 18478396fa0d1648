/*
 * Pairs an id with a ClPeriodUnit and stores it as a binary record: the id, the start and end
 * fields from year down to minute, and the undecided text. Loading rebuilds the dates through
 * ClPeriodUnit.getDateTime. isMatchYMD lets callers pick records by their start day as formatted
 * text.
 */
using System.IO;

namespace WM
{
    public class ClMaintenanceUnit
    {
        public const string version = "1.00";

        public string gameId { get; private set; }
        public ClPeriodUnit period { get; private set; }

        public ClMaintenanceUnit(string id, ClPeriodUnit period)
        {
            gameId = id;
            this.period = period;
        }

        public ClMaintenanceUnit(BinaryReader reader)
        {
            gameId = string.Empty;
            period = new ClPeriodUnit();
            loadUnitBinary(reader);
        }

        public bool equals(ClMaintenanceUnit subject)
        {
            if (!string.Equals(gameId, subject.gameId)) return false;
            // Equal only when both periods are non-null and equal; if either is null the units are
            // unequal, even when both are.
            if(period != null && subject.period != null)
            {
                if (!period.equals(subject.period)) return false;
            }
            else
            {
                // null check is not semmetry
                return false;
            }
            return true;
        }

        public bool isMatchYMD(string YMDFormat)
        {
            // example of YMDFormat : 2025/04/02
            // yyyy or yy: 年 (4桁 or 2桁)
            // M or MM: 月 (1桁 or 2桁)
            // d or dd: 日 (1桁 or 2桁)
            var dateCheck = period.startDate.ToString(Define.DateYMDFormat);
            // Exact ordinal text comparison, so the caller must format its date with
            // Define.DateYMDFormat as well.
            if (string.Equals(YMDFormat, dateCheck)) return true;
            return false;
        }

        public void saveUnitBinary(BinaryWriter writer)
        {
            // When period is null nothing is written, not even the id, so the record is left out
            // of the stream entirely.
            if (period != null)
            {
                writer.Write(gameId);
                // write start
                writer.Write(period.startDate.Year);
                writer.Write(period.startDate.Month);
                writer.Write(period.startDate.Day);
                writer.Write(period.startDate.Hour);
                // Seconds are not stored, so a reloaded period has second 0.
                writer.Write(period.startDate.Minute);
                // write end
                writer.Write(period.endDate.Year);
                writer.Write(period.endDate.Month);
                writer.Write(period.endDate.Day);
                writer.Write(period.endDate.Hour);
                writer.Write(period.endDate.Minute);
                writer.Write(period.undecided);
            }
        }

        public void loadUnitBinary(BinaryReader reader)
        {
            gameId = reader.ReadString();
            // read start
            int startY = reader.ReadInt32();
            int startM = reader.ReadInt32();
            int startD = reader.ReadInt32();
            int startH = reader.ReadInt32();
            int startMi = reader.ReadInt32();
            // read end
            int endY = reader.ReadInt32();
            int endM = reader.ReadInt32();
            int endD = reader.ReadInt32();
            int endH = reader.ReadInt32();
            int endMi = reader.ReadInt32();

            string und = reader.ReadString();

            var start = ClPeriodUnit.getDateTime(startY, startM, startD, startH, startMi, 0, Define.Today);
            // Stored fields come from real dates and are all positive, so getDateTime uses them as
            // given; the references matter only for zero or negative values. As in parsing, the
            // end takes the start as its reference.
            var end = ClPeriodUnit.getDateTime(endY, endM, endD, endH, endMi, 0, start);
            // setData also marks the period as holding data.
            period.setData(start, end, und);
        }
    }
}
