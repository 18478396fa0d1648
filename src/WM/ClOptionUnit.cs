/*
 * Keeps user options with their defaults, hands out an independent copy for editing through
 * getDeepCopy and takes edited values back with setData, and persists them as a binary record led
 * by a version string.
 */
using System.IO;

namespace WM
{
    public class ClOptionUnit
    {
        public const string version = "1.00";

        public int displayBeforeWeek { get; private set; }
        public int displayAfterWeek { get; private set; }

        // Maintenance option
        public int webTimeOut { get; private set; }
        public bool execStartupMaintenanceUpdate { get; private set; }
        public int logCount { get; private set; }
        public int storageDaysMaintenance { get; private set; }

        public bool deleteCacheNextStartup { get; set; }

        public ClOptionUnit()
        {
            displayBeforeWeek = 1;
            displayAfterWeek = 1;
            webTimeOut = 5000;
            execStartupMaintenanceUpdate = false;
            logCount = 50;
            storageDaysMaintenance = 14;
            deleteCacheNextStartup = false;
        }

        public ClOptionUnit getDeepCopy()
        {
            // Every member is a value type, so the copy shares no state with this instance; the
            // private setters can be assigned here because the initializer runs inside the class.
            return new ClOptionUnit
            {
                displayBeforeWeek = displayBeforeWeek,
                displayAfterWeek = displayAfterWeek,
                webTimeOut = webTimeOut,
                execStartupMaintenanceUpdate = execStartupMaintenanceUpdate,
                logCount = logCount,
                storageDaysMaintenance = storageDaysMaintenance,
                deleteCacheNextStartup = deleteCacheNextStartup,
            };
        }

        /// <summary>
        /// Copies every option from the given instance; a new member must be added here, in
        /// getDeepCopy and in both binary methods.
        /// </summary>
        public void setData(ClOptionUnit copy)
        {
            displayBeforeWeek = copy.displayBeforeWeek;
            displayAfterWeek = copy.displayAfterWeek;
            webTimeOut = copy.webTimeOut;
            execStartupMaintenanceUpdate = copy.execStartupMaintenanceUpdate;
            logCount = copy.logCount;
            storageDaysMaintenance = copy.storageDaysMaintenance;
            deleteCacheNextStartup = copy.deleteCacheNextStartup;
        }

        public void setDisplayWeek(int before, int after)
        {
            displayBeforeWeek = before;
            displayAfterWeek = after;
        }

        public void setMaintenanceInfo(int timeout, bool startupUpdate, int logCnt)
        {
            webTimeOut = timeout;
            execStartupMaintenanceUpdate = startupUpdate;
            logCount = logCnt;
        }

        /// <summary>
        /// Unlike the other options, the cache flag can also be assigned directly through its
        /// public setter.
        /// </summary>
        public void setStorage(int daysMaintenance, bool deleteCache)
        {
            storageDaysMaintenance = daysMaintenance;
            deleteCacheNextStartup = deleteCache;
        }

        public void saveUnitBinary(BinaryWriter writer)
        {
            // Field order here must match loadUnitBinary exactly: version, the two week counts,
            // timeout, startup flag, log count, storage days, cache flag.
            writer.Write(version);
            writer.Write(displayBeforeWeek);
            writer.Write(displayAfterWeek);
            // maintenance
            writer.Write(webTimeOut);
            writer.Write(execStartupMaintenanceUpdate);
            writer.Write(logCount);
            writer.Write(storageDaysMaintenance);
            writer.Write(deleteCacheNextStartup);
        }

        public void loadUnitBinary(BinaryReader reader)
        {
            var ver = reader.ReadString();
            // Any other version string leaves every option unchanged and the rest of that record
            // unread.
            if (string.Equals(ver, version))
            {
                displayBeforeWeek = reader.ReadInt32();
                displayAfterWeek = reader.ReadInt32();
                // maintenance
                webTimeOut = reader.ReadInt32();
                execStartupMaintenanceUpdate = reader.ReadBoolean();
                logCount = reader.ReadInt32();
                storageDaysMaintenance = reader.ReadInt32();
                deleteCacheNextStartup = reader.ReadBoolean();
            }
        }
    }
}
