/*
 * Holds maintenance entries and exposes them through rList, which refers to the same list, so
 * reads through it see every change. Each mutating method raises ListChanged unless invoke is
 * false. This lets callers make several edits and then call invokeListChange once. isModified
 * records changes until initModified resets it.
 */
namespace WM
{
    public class VmMaintenance
    {
        private List<ClMaintenanceUnit> list;
        public IReadOnlyList<ClMaintenanceUnit> rList;
        public bool isModified { get; private set; }
        public event EventHandler? ListChanged;

        public VmMaintenance()
        {
            ListChanged = null;
            this.list = new List<ClMaintenanceUnit>();
            this.rList = this.list;
            this.isModified = false;
        }

        public void initModified()
        {
            this.isModified = false;
        }

        public void addListItem(ClMaintenanceUnit item, bool invoke = true)
        {
            list.Add(item);
            if (invoke) {
                this.ListChanged?.Invoke(this, EventArgs.Empty);
            }
            // isModified is set after the event fires, so ListChanged handlers still see the
            // previous value.
            this.isModified = true;
        }

        public bool addListItemDuplicateCheck(ClMaintenanceUnit item, bool invoke = true)
        {
            bool isDuplicate = false;

            foreach (ClMaintenanceUnit merged in list) {
                // Duplicates are judged by ClMaintenanceUnit.equals rather than by reference. The
                // first match stops the scan, and nothing is added.
                if (item.equals(merged)) {
                    isDuplicate = true;
                    break;
                }
            }

            if (!isDuplicate) {
                addListItem(item, invoke);
                return true;
            }
            return false;
        }

        public int removeListItems(string id, bool invoke = true)
        {
            // Removes every entry whose gameId equals id by ordinal comparison. A null id matches
            // only entries with a null gameId.
            int del = list.RemoveAll(item => string.Equals(item.gameId, id));
            if (del > 0) {
                if (invoke) {
                    this.ListChanged?.Invoke(this, EventArgs.Empty);
                }
                this.isModified = true;
            }
            return del;
        }

        public void clearList(bool invoke = true)
        {
            list.Clear();
            if (invoke) {
                this.ListChanged?.Invoke(this, EventArgs.Empty);
            }
            // Unlike the remove methods, clearing sets isModified even when the list was already
            // empty.
            this.isModified = true;
        }

        public void editListItem()
        {
        }

        public int removeListItemsOlderThan(DateTime date, bool invoke = true)
        {
            // Only calendar dates are compared. Given any time on day D, entries starting on D
            // stay, while those starting on D-1 or earlier are removed.
            int del = list.RemoveAll(item => item.period.startDate.Date < date.Date);
            if (0 < del) {
                if (invoke) {
                    this.ListChanged?.Invoke(this, EventArgs.Empty);
                }
                this.isModified = true;
            }
            return del;
        }

        public int countTitle(string id)
        {
            int num = 0;
            foreach (ClMaintenanceUnit item in list) {
                // Uses the same ordinal gameId match as removeListItems, so the count equals what
                // that method would remove.
                if (string.Equals(item.gameId, id)) {
                    num++;
                }
            }
            return num;
        }

        public void invokeListChange()
        {
            // Raises ListChanged without touching isModified, for use after a batch of calls made
            // with invoke set to false.
            this.ListChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
