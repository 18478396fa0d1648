/*
 * Shows a calendar of maintenance periods for registered titles, with a detail panel for the
 * clicked day and a reorderable title list. The constructor reads four binary files through
 * loadFile, each with a reader callback, then clears the cache folder if that was requested, drops
 * old maintenance entries and wires the drag callbacks and the ListChanged handler that redraws
 * the day marks. registerList holds the title order, and selectedId is the selection that edit,
 * delete and row highlighting share. An update asks webView2 for one regex match per title and
 * adds each match as a period. On closing, saveFile writes the layout, options and titles, and the
 * maintenance list only when it has changed.
 */
using System.Text.RegularExpressions;

namespace WM
{
    /// <summary>
    /// The main window: calendar of maintenance windows, their details, the title list and the
    /// menu; reads the saved data at start and writes it when it closes.
    /// </summary>
    public partial class FmMain : Form
    {
        /// <summary>
        /// Order of titles as shown in the list panel and as fetched by updateMaintenance;
        /// moveTitle changes it and buildTitleList redraws from it.
        /// </summary>
        private List<ClRegisterUnit> registerList;
        private VmMaintenance vmMaintenance;
        private VmMLog vmMLog;
        private ClOptionUnit option;
        private ClLayoutUnit layout;
        private ClWebView2 webView2;
        private FmMLog? fmMLog;
        /// <summary>
        /// Id of the selected row, or empty; edit and delete look it up with findTitle and do
        /// nothing when no title has it.
        /// </summary>
        private string selectedId;

        public FmMain()
        {
            InitializeComponent();
            Text = Define.ApplicationTitle;
            Icon = Properties.Resources.icon_app;

            registerList = new List<ClRegisterUnit>();
            vmMaintenance = new VmMaintenance();
            vmMLog = new VmMLog();
            option = new ClOptionUnit();
            layout = new ClLayoutUnit();
            webView2 = new ClWebView2();
            fmMLog = null;
            selectedId = string.Empty;

            // 保存データの読込
            loadFile(Define.LayoutFileName, layout.loadBinary);
            // Options are read before the cleanup and pruning below, which use
            // deleteCacheNextStartup and storageDaysMaintenance.
            loadFile(Define.OptionFileName, option.loadUnitBinary);
            loadFile(Define.TitleListFileName, loadTitleList);
            loadFile(Define.MaintenanceListFileName, loadMaintenanceList);
            // Only changes made after loading count toward isModified, which decides on closing
            // whether the maintenance file is written again.
            vmMaintenance.initModified();

            // 起動時の整理
            if (option.deleteCacheNextStartup)
            {
                if (Directory.Exists(Define.CacheFolderName))
                {
                    // The recursive delete removes the folder's contents too; the flag is then
                    // cleared and the options saved at once, so the cache is deleted on one start
                    // only, even if the window is not closed normally.
                    Directory.Delete(Define.CacheFolderName, true);
                }
                option.deleteCacheNextStartup = false;
                saveFile(Define.OptionFileName, option.saveUnitBinary);
            }
            // With storageDaysMaintenance of 30, the cutoff is today minus 30 days.
            vmMaintenance.removeListItemsOlderThan(Define.Today.AddDays(-option.storageDaysMaintenance), false);

            // The row is marked on release: Mono remakes a row's window when its border changes,
            // which would end the drag.
            UcRegisterUnit.actionMouseDragStart = id => selectedId = id;
            // On release, the id recorded at drag start becomes the selection and its row is
            // highlighted.
            UcRegisterUnit.actionMouseDragEnd = () => selectTitle(selectedId);
            UcRegisterUnit.actionMoveDragDrop = moveTitle;
            // Any change to the list redraws the marks on every day cell.
            vmMaintenance.ListChanged += (s, e) => updateCalendarMark();
            webView2.statusTextDisplay = addLog;

            // buildTitleList ends with selectTitle on the still-empty selectedId, so no row starts
            // highlighted.
            buildCalendar();
            buildTitleList();
        }

        #region FmMain event

        private void FmMain_Load(object sender, EventArgs e)
        {
            // -1,-1 is a location that was never saved
            if (layout.formLocation != new Point(-1, -1))
            {
                StartPosition = FormStartPosition.Manual;
                Location = layout.formLocation;
            }
            // Size and splitter are set even when nothing was saved, from the values ClLayoutUnit
            // starts with.
            Size = layout.formSize;
            splitContainerMain.SplitterDistance = layout.splitterDistance;
        }

        private async void FmMain_Shown(object sender, EventArgs e)
        {
            // The browser is loaded first, so the startup update never runs before webView2 can
            // fetch pages.
            await webView2.load();
            if (option.execStartupMaintenanceUpdate)
            {
                await updateMaintenance();
            }
        }

        private void FmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Window and splitter state are taken before saving, while the controls still hold
            // them.
            layout.setFormData(this);
            layout.setSplitData(splitContainerMain);
            saveFile(Define.LayoutFileName, layout.saveBinary);
            saveFile(Define.OptionFileName, option.saveUnitBinary);
            saveFile(Define.TitleListFileName, saveTitleList);
            if (vmMaintenance.isModified)
            {
                saveFile(Define.MaintenanceListFileName, saveMaintenanceList);
                vmMaintenance.initModified();
            }
        }

        private void toolStripMenuItemAdd_Click(object sender, EventArgs e)
        {
            using (var fm = new FmListSetting())
            {
                if (fm.ShowDialog(this) == DialogResult.OK)
                {
                    // A new title goes to the end, so it is listed and fetched last.
                    registerList.Add(fm.input);
                    buildTitleList();
                }
            }
        }

        private void toolStripMenuItemEdit_Click(object sender, EventArgs e)
        {
            var unit = findTitle(selectedId);
            if (unit == null)
            {
                return;
            }
            using (var fm = new FmListSetting(ListSetteingMode.EDIT, unit))
            {
                if (fm.ShowDialog(this) == DialogResult.OK)
                {
                    // The title is edited in place, so only rows whose Tag equals its id are told
                    // to refresh; list order and selection stay.
                    foreach (UcRegisterUnit uc in flowLayoutPanelTitle.Controls)
                    {
                        if (Equals(uc.Tag, unit.id))
                        {
                            uc.invokeReassignRequested();
                        }
                    }
                    updateCalendarMark();
                }
            }
        }

        private void toolStripMenuItemDelete_Click(object sender, EventArgs e)
        {
            var unit = findTitle(selectedId);
            if (unit == null)
            {
                return;
            }
            // The title's maintenance entries go with it, and the selection is cleared before the
            // rebuild so no row stays marked.
            registerList.Remove(unit);
            vmMaintenance.removeListItems(unit.id, false);
            selectedId = string.Empty;
            buildTitleList();
            updateCalendarMark();
        }

        private async void toolStripMenuItemUpdate_Click(object sender, EventArgs e)
        {
            await updateMaintenance();
        }

        private void toolStripMenuItemLog_Click(object sender, EventArgs e)
        {
            // Only one log window exists; another click brings it to the front.
            if (fmMLog != null)
            {
                fmMLog.Activate();
                return;
            }
            fmMLog = new FmMLog(vmMLog.mLog);
            // The ?. covers a change that arrives after the window has closed and fmMLog was
            // reset.
            vmMLog.LogChanged += (s, e2) => fmMLog?.updateLog(vmMLog.mLog);
            fmMLog.FormClosed += (s, e2) =>
            {
                // Handlers are removed on closing so that a later window does not find old ones
                // still attached.
                vmMLog.clearEventHandlerLogChanged();
                fmMLog = null;
            };
            fmMLog.Show(this);
        }

        private void toolStripMenuItemOption_Click(object sender, EventArgs e)
        {
            using (var fm = new FmOption(option))
            {
                if (fm.ShowDialog(this) == DialogResult.OK)
                {
                    option.setData(fm.input);
                    // The number of weeks may have changed; buildCalendar also empties the detail
                    // panel.
                    buildCalendar();
                }
            }
        }

        private void toolStripMenuItemAbout_Click(object sender, EventArgs e)
        {
            using (var fm = new FmAbout())
            {
                fm.ShowDialog(this);
            }
        }

        private void ucDayUnit_Click(object? sender, EventArgs e)
        {
            if (sender is not UcDayUnit day)
            {
                return;
            }
            clearControls(flowLayoutPanelDetail);
            // Lists each entry that belongs to a still-registered title and matches the day's Tag
            // text; entries of deleted titles are skipped.
            foreach (var mu in vmMaintenance.rList)
            {
                var unit = findTitle(mu.gameId);
                if (unit != null && mu.isMatchYMD((string)day.Tag))
                {
                    flowLayoutPanelDetail.Controls.Add(new UcMaintenanceDetail(unit.title, unit.mark, mu));
                }
            }
        }

        #endregion FmMain event

        #region private method

        // メンテナンス情報の取得（登録順）
        private async Task updateMaintenance()
        {
            // The loop works on a copy because titles can be added, moved or deleted while it
            // awaits each page.
            foreach (var unit in registerList.ToList())
            {
                try
                {
                    // The click text is sent only when clickChecked is set; otherwise it is empty.
                    string clickText = unit.clickChecked ? unit.clickText : "";
                    Match match = await webView2.getMaintenanceInfo(unit.title, unit.url, clickText, unit.dateSearchText, option.webTimeOut);
                    if (match.Success)
                    {
                        vmMaintenance.addListItemDuplicateCheck(new ClMaintenanceUnit(unit.id, new ClPeriodUnit(match)), false);
                    }
                }
                catch (InvalidOperationException ex)
                {
                    addLog(ex.Message);
                    // A failure tagged CoreLoad ends the whole update; any other
                    // InvalidOperationException is logged and the loop goes on to the next title.
                    if (Equals(ex.Data[nameof(ClWebView2.PreProcessing)], ClWebView2.PreProcessing.CoreLoad.ToString()))
                    {
                        break;
                    }
                }
                catch (ArgumentOutOfRangeException)
                {
                    // Thrown while the match is turned into a period; the title is skipped with a
                    // log line.
                    addLog("[" + unit.title + "]：メンテナンス日時が日付になりませんでした。");
                }
            }
            // ListChanged is raised once, after all titles, so the marks are redrawn once, even
            // when nothing was added or the loop stopped early.
            vmMaintenance.invokeListChange();
        }

        private void addLog(string line)
        {
            vmMLog.addLog(line, option.logCount);
        }

        // カレンダー作成（表示週の日曜日から土曜日まで）
        private void buildCalendar()
        {
            tableLayoutPanelCalendar.SuspendLayout();
            clearControls(tableLayoutPanelCalendar);
            clearControls(flowLayoutPanelDetail);
            // With 1 week before and 2 after, the grid has 1 + 1 + 2 = 4 rows.
            int weeks = option.displayBeforeWeek + 1 + option.displayAfterWeek;
            tableLayoutPanelCalendar.ColumnStyles.Clear();
            tableLayoutPanelCalendar.RowStyles.Clear();
            tableLayoutPanelCalendar.ColumnCount = 7;
            tableLayoutPanelCalendar.RowCount = weeks;
            for (int col = 0; col < 7; col++)
            {
                // Each column takes 100/7, about 14.29 percent.
                tableLayoutPanelCalendar.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F / 7));
            }
            // The Sunday of this week, minus the weeks before: on a Wednesday (DayOfWeek 3) with 1
            // week before, this is today minus 3 minus 7 days.
            DateTime first = Define.Today.AddDays(-(int)Define.Today.DayOfWeek - 7 * option.displayBeforeWeek);
            for (int row = 0; row < weeks; row++)
            {
                tableLayoutPanelCalendar.RowStyles.Add(new RowStyle(SizeType.Percent, 100F / weeks));
                for (int col = 0; col < 7; col++)
                {
                    // A cell lies row * 7 + col days after first; row 1, col 2 is first plus 9
                    // days.
                    var day = new UcDayUnit(first.AddDays(row * 7 + col));
                    day.Click += ucDayUnit_Click;
                    tableLayoutPanelCalendar.Controls.Add(day, col, row);
                }
            }
            tableLayoutPanelCalendar.ResumeLayout();
            // New cells start without marks, so they are drawn again from the maintenance list.
            updateCalendarMark();
        }

        private void updateCalendarMark()
        {
            // Every day cell is checked against every entry, and findTitle runs for each pair.
            foreach (UcDayUnit day in tableLayoutPanelCalendar.Controls)
            {
                day.clearFlowLayoutPanelMark();
                foreach (var mu in vmMaintenance.rList)
                {
                    var unit = findTitle(mu.gameId);
                    if (unit != null && day.isMatchDay(mu))
                    {
                        day.addFlowLayoutPanelMark(unit.mark);
                    }
                }
            }
        }

        private void buildTitleList()
        {
            flowLayoutPanelTitle.SuspendLayout();
            clearControls(flowLayoutPanelTitle);
            foreach (var unit in registerList)
            {
                flowLayoutPanelTitle.Controls.Add(new UcRegisterUnit(unit));
            }
            flowLayoutPanelTitle.ResumeLayout();
            // The rows are new, so the highlight is applied again; if the selected id is gone, no
            // row matches.
            selectTitle(selectedId);
        }

        private void selectTitle(string id)
        {
            selectedId = id;
            foreach (UcRegisterUnit uc in flowLayoutPanelTitle.Controls)
            {
                // Rows are matched by Tag, which holds the title's id.
                if (Equals(uc.Tag, id))
                {
                    uc.changeBackColorSelect();
                }
                else
                {
                    uc.changeBackColorNormal();
                }
            }
        }

        // ドラッグしたタイトルを対象の前（Same）または後（Next）へ移動
        private void moveTitle(string dragId, string targetId, UcRegisterUnit.InsertPos pos)
        {
            var drag = findTitle(dragId);
            // An unknown dragged id, or a drop onto the same title, leaves the order unchanged.
            if (drag == null || string.Equals(dragId, targetId))
            {
                return;
            }
            registerList.Remove(drag);
            // The index is taken after removal: for A, B, C with A dropped Next to C, removing A
            // gives B, C; C is at 1, plus 1 is 2, giving B, C, A.
            int index = registerList.FindIndex(unit => string.Equals(unit.id, targetId));
            if (pos == UcRegisterUnit.InsertPos.Next)
            {
                index++;
            }
            registerList.Insert(index, drag);
            buildTitleList();
        }

        private ClRegisterUnit? findTitle(string id)
        {
            return registerList.Find(unit => string.Equals(unit.id, id));
        }

        private static void clearControls(Control parent)
        {
            while (parent.Controls.Count > 0)
            {
                // Disposing a control removes it from its parent, so index 0 always holds the next
                // one until none are left; this frees the controls as well as removing them.
                parent.Controls[0].Dispose();
            }
        }

        #endregion private method

        #region save file

        private void loadTitleList(BinaryReader reader)
        {
            // A file whose version text differs is skipped whole, leaving the list empty.
            if (!string.Equals(reader.ReadString(), ClRegisterUnit.version))
            {
                return;
            }
            // Format: version text, count, then each unit in list order; saveTitleList writes the
            // same.
            int count = reader.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                var unit = new ClRegisterUnit();
                unit.loadUnitBinary(reader);
                registerList.Add(unit);
            }
        }

        private void saveTitleList(BinaryWriter writer)
        {
            writer.Write(ClRegisterUnit.version);
            writer.Write(registerList.Count);
            foreach (var unit in registerList)
            {
                unit.saveUnitBinary(writer);
            }
        }

        private void loadMaintenanceList(BinaryReader reader)
        {
            if (!string.Equals(reader.ReadString(), ClMaintenanceUnit.version))
            {
                return;
            }
            int count = reader.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                // Entries are added one by one as read, with no duplicate check.
                vmMaintenance.addListItem(new ClMaintenanceUnit(reader), false);
            }
        }

        private void saveMaintenanceList(BinaryWriter writer)
        {
            // Same layout as loadMaintenanceList reads: version, count, units.
            writer.Write(ClMaintenanceUnit.version);
            writer.Write(vmMaintenance.rList.Count);
            foreach (var mu in vmMaintenance.rList)
            {
                mu.saveUnitBinary(writer);
            }
        }

        // 一時ファイルに書いてから置き換え、前のファイルはバックアップとして残す
        private static void saveFile(string fileName, Action<BinaryWriter> write)
        {
            Directory.CreateDirectory(Define.SaveFolderName);
            string path = Path.Combine(Define.SaveFolderName, fileName);
            string temporary = path + Define.TemporaryExtension;
            // Only the temporary file is written here, so a failure while writing leaves the saved
            // file as it was.
            using (var writer = new BinaryWriter(File.Create(temporary)))
            {
                write(writer);
            }
            if (File.Exists(path))
            {
                File.Replace(temporary, path, path + Define.BackupExtension);
            }
            else
            {
                File.Move(temporary, path);
            }
        }

        private static void loadFile(string fileName, Action<BinaryReader> read)
        {
            string path = Path.Combine(Define.SaveFolderName, fileName);
            // A missing file leaves the values set in the constructor.
            if (!File.Exists(path))
            {
                return;
            }
            using (var reader = new BinaryReader(File.OpenRead(path)))
            {
                read(reader);
            }
        }

        #endregion save file
    }
}
