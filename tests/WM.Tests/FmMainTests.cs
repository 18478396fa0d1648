/*
 * Exercises the main window through FmMain as the program builds it. Each test runs inside Ui.Run
 * and gets a form from open(). Saved titles, maintenance windows and options are seeded as files
 * beforehand with seed and seedTitle, so startup loads them. The tests cover the calendar's weeks
 * and colours, adding, editing, deleting and reordering titles, day details, the settings and
 * about dialogs, saving across a restart, and startup cleanup. Dialogs are answered by handlers
 * registered with onDialog before the menu click that opens them.
 */
using static WM.Tests.Ui;

namespace WM.Tests
{
    /// <summary>
    /// The jobs of the main window, through FmMain as the program builds it.
    /// </summary>
    public class FmMainTests
    {
        private static readonly DateTime today = Define.Today;

        [Fact]
        public void StartShowsTheWeeksAroundTodayWithTodayMarked()
        {
            Run(async () =>
            {
                var form = await open();
                var calendar = days(form);

                // The default shows the current week plus one before and one after, so the
                // calendar has 21 day cells.
                Assert.Equal(3 * 7, calendar.Count);
                // This is the Sunday of the previous week. If today is a Wednesday (DayOfWeek 3),
                // it subtracts 3 + 7 = 10 days. Cell 20 is then the Saturday of the following
                // week.
                DateTime sunday = today.AddDays(-(int)today.DayOfWeek - 7);
                Assert.Equal(sunday.ToString("yyyy/MM/dd"), calendar[0].Tag);
                Assert.Equal(sunday.AddDays(20).ToString("yyyy/MM/dd"), calendar[20].Tag);
                // Today's date label is light green, and a past day's is dark gray.
                Assert.Equal(Color.LightGreen, find<Label>(day(form, today), "labelDate").BackColor);
                Assert.Equal(Color.DarkGray, find<Label>(day(form, today.AddDays(-1)), "labelDate").BackColor);
                Assert.Equal(Define.ApplicationTitle, form.Text);
            });
        }

        [Fact]
        public void AddedTitlesJoinTheEndOfTheList()
        {
            Run(async () =>
            {
                var form = await open();
                // A title added with only a name and a URL.
                addTitle(form, "Alpha", "http://127.0.0.1/a");
                addTitle(form, "Beta", "http://127.0.0.1/b");

                Assert.Equal(new[] { "Alpha", "Beta" }, titles(form));
            });
        }

        [Fact]
        public void EditingTheSelectedTitleChangesItsRowAndMarkers()
        {
            Run(async () =>
            {
                var alpha = seedTitle("Alpha", "■");
                seed(Define.TitleListFileName, ClRegisterUnit.version, alpha.saveUnitBinary);
                seed(Define.MaintenanceListFileName, ClMaintenanceUnit.version,
                    new ClMaintenanceUnit(alpha.id, new ClPeriodUnit(today.AddHours(10), today.AddHours(12))).saveUnitBinary);
                var form = await open();
                Assert.Equal(new[] { "■" }, marks(form, today));
                // The old mark control is kept so the test can check later that redrawing the day
                // disposed it.
                var oldMark = find<FlowLayoutPanel>(day(form, today), "flowLayoutPanelIcon").Controls[0];

                // nothing is selected yet: edit does nothing
                menu(form, "toolStripMenuItemEdit");
                // Calling the drag-start callback with the title's id is how these tests select a
                // row without the mouse.
                UcRegisterUnit.actionMouseDragStart!(alpha.id);
                // The handler fills the edit dialog and completes it when the next Edit click
                // opens it.
                onDialog<FmListSetting>(fm =>
                {
                    find<TextBox>(fm, "textBoxTitle").Text = "Alpha 2";
                    find<ComboBox>(fm, "comboBoxMarker").Text = "★";
                    find<Button>(fm, "buttonComplete").PerformClick();
                });
                menu(form, "toolStripMenuItemEdit");

                Assert.Equal(new[] { "Alpha 2" }, titles(form));
                // The row's own mark label must change along with the calendar's.
                Assert.Equal("★", find<Label>(rows(form)[0], "labelMark").Text);
                Assert.Equal(new[] { "★" }, marks(form, today));
                // the redrawn day lets its old marks go
                Assert.True(oldMark.IsDisposed);
            });
        }

        [Fact]
        public void DeletingTheSelectedTitleRemovesItsMaintenanceWindows()
        {
            Run(async () =>
            {
                var alpha = seedTitle("Alpha", "■");
                var beta = seedTitle("Beta", "●");
                seed(Define.TitleListFileName, ClRegisterUnit.version, alpha.saveUnitBinary, beta.saveUnitBinary);
                seed(Define.MaintenanceListFileName, ClMaintenanceUnit.version,
                    new ClMaintenanceUnit(alpha.id, new ClPeriodUnit(today.AddHours(10), today.AddHours(12))).saveUnitBinary,
                    new ClMaintenanceUnit(beta.id, new ClPeriodUnit(today.AddHours(9), today.AddHours(11))).saveUnitBinary);
                var form = await open();

                // Selects Alpha so Delete acts on it and leaves Beta.
                UcRegisterUnit.actionMouseDragStart!(alpha.id);
                menu(form, "toolStripMenuItemDelete");

                Assert.Equal(new[] { "Beta" }, titles(form));
                Assert.Equal(new[] { "●" }, marks(form, today));
                await close(form);
                // After closing, the saved maintenance list holds only Beta's window, so Alpha's
                // window was removed with the title.
                Assert.Equal(1, savedMaintenanceCount());
            });
        }

        [Fact]
        public void DraggingATitleOntoAnotherPutsItBeforeTheUpperHalfOrAfterTheLowerHalf()
        {
            Run(async () =>
            {
                var units = new[] { seedTitle("A", "■"), seedTitle("B", "■"), seedTitle("C", "■") };
                seed(Define.TitleListFileName, ClRegisterUnit.version, units.Select(u => (Action<BinaryWriter>)u.saveUnitBinary).ToArray());
                var form = await open();

                // mouse down on the row, then release over another row at the given height
                void drag(string from, string to, int y)
                {
                    // Rows are found by their Tag, which holds the title's id, not by position,
                    // since positions change between drags.
                    var source = rows(form).Single(uc => Equals(uc.Tag, units.Single(u => u.title == from).id));
                    var target = rows(form).Single(uc => Equals(uc.Tag, units.Single(u => u.title == to).id));
                    raise(source, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
                    // A negative y counts up from the target's bottom edge, so -2 lands in the
                    // lower half. The point is converted from the target's coordinates to the
                    // source's because the mouse-up is raised on the row where the drag began.
                    Point at = source.PointToClient(target.PointToScreen(new Point(10, y < 0 ? target.Height + y : y)));
                    raise(source, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0));
                }

                // C released at y = 2 on A's upper half goes before A: A,B,C becomes C,A,B.
                drag("C", "A", 2);
                Assert.Equal(new[] { "C", "A", "B" }, titles(form));
                // C released 2 px above B's bottom, on its lower half, goes after B: C,A,B becomes
                // A,B,C.
                drag("C", "B", -2);
                Assert.Equal(new[] { "A", "B", "C" }, titles(form));
                // A row dropped on itself leaves the order unchanged.
                drag("A", "A", -2);
                Assert.Equal(new[] { "A", "B", "C" }, titles(form));
                // the dragged row is the selected one
                Assert.Equal(BorderStyle.FixedSingle, rows(form)[0].BorderStyle);
            });
        }

        [Fact]
        public void ClickingADayListsItsMaintenanceWindows()
        {
            Run(async () =>
            {
                var alpha = seedTitle("Alpha", "■");
                var beta = seedTitle("Beta", "●");
                seed(Define.TitleListFileName, ClRegisterUnit.version, alpha.saveUnitBinary, beta.saveUnitBinary);
                // Beta's first window has equal start and end plus "未定", so its end shows as that
                // word. Its second window falls on the next day.
                seed(Define.MaintenanceListFileName, ClMaintenanceUnit.version,
                    new ClMaintenanceUnit(alpha.id, new ClPeriodUnit(today.AddHours(10), today.AddHours(15))).saveUnitBinary,
                    new ClMaintenanceUnit(beta.id, new ClPeriodUnit(today.AddHours(9), today.AddHours(9), "未定")).saveUnitBinary,
                    new ClMaintenanceUnit(beta.id, new ClPeriodUnit(today.AddDays(1).AddHours(9), today.AddDays(1).AddHours(10))).saveUnitBinary);
                var form = await open();

                // Alpha comes first though Beta starts earlier, so these details are not sorted by
                // start time.
                Assert.Equal(new[] { "Alpha 10:00 ～ 15:00", "Beta 09:00 ～ 未定" }, details(form, today));
                Assert.Equal(new[] { "Beta 09:00 ～ 10:00" }, details(form, today.AddDays(1)));
            });
        }

        [Fact]
        public void SettingsChangeTheCalendarWeeks()
        {
            Run(async () =>
            {
                var form = await open();
                onDialog<FmOption>(fm =>
                {
                    // No weeks before and three after makes four weeks. The first cell is then
                    // this week's Sunday.
                    find<NumericUpDown>(fm, "numericUpDownWeekBefore").Value = 0;
                    find<NumericUpDown>(fm, "numericUpDownWeekAfter").Value = 3;
                    find<Button>(fm, "buttonOK").PerformClick();
                });
                menu(form, "toolStripMenuItemOption");

                var calendar = days(form);
                Assert.Equal(4 * 7, calendar.Count);
                Assert.Equal(today.AddDays(-(int)today.DayOfWeek).ToString("yyyy/MM/dd"), calendar[0].Tag);
            });
        }

        [Fact]
        public void AboutShowsNameVersionAndLicences()
        {
            Run(async () =>
            {
                var form = await open();
                string version = "", licence = "";
                onDialog<FmAbout>(fm =>
                {
                    version = find<Label>(fm, "labelVersion").Text;
                    licence = find<TextBox>(fm, "textBoxLicense").Text;
                    find<Button>(fm, "buttonOK").PerformClick();
                });
                menu(form, "toolStripMenuItemAbout");

                Assert.Equal("Ver 1.1.1", version);
                Assert.Contains("Copyright (C) Microsoft Corporation", licence);
                Assert.Contains("Copyright © ZZZ Projects Inc.", licence);
            });
        }

        [Fact]
        public void TitlesOptionsAndLayoutSurviveARestart()
        {
            Run(async () =>
            {
                var form = await open();
                addTitle(form, "Alpha", "http://127.0.0.1/a", "Maintenance", "▲");
                onDialog<FmOption>(fm =>
                {
                    // Only the weeks after are set here. With the default of one week before, this
                    // gives 1 + 1 + 2 = 4 weeks, which is why 28 cells are expected after the
                    // restart.
                    find<NumericUpDown>(fm, "numericUpDownWeekAfter").Value = 2;
                    find<Button>(fm, "buttonOK").PerformClick();
                });
                menu(form, "toolStripMenuItemOption");
                form.Location = new Point(30, 40);
                form.Size = new Size(900, 600);
                find<SplitContainer>(form, "splitContainerMain").SplitterDistance = 500;
                await close(form);

                // A second open() reads back what the first form saved on close.
                form = await open();
                Assert.Equal(new[] { "Alpha" }, titles(form));
                Assert.Equal("▲", find<Label>(rows(form)[0], "labelMark").Text);
                Assert.Equal(4 * 7, days(form).Count);
                Assert.Equal(new Size(900, 600), form.Size);
                Assert.Equal(500, find<SplitContainer>(form, "splitContainerMain").SplitterDistance);
                await close(form);
                // By the second close a title list already exists on disk, and the test expects a
                // backup copy beside it.
                Assert.True(File.Exists(savePath(Define.TitleListFileName + Define.BackupExtension)));
            });
        }

        [Fact]
        public void StartUpDropsOldWindowsAndDeletesTheCacheWhenAsked()
        {
            Run(async () =>
            {
                var alpha = seedTitle("Alpha", "■");
                seed(Define.TitleListFileName, ClRegisterUnit.version, alpha.saveUnitBinary);
                // The windows start 15 days ago, 14 days ago and today.
                seed(Define.MaintenanceListFileName, ClMaintenanceUnit.version,
                    new ClMaintenanceUnit(alpha.id, new ClPeriodUnit(today.AddDays(-15), today.AddDays(-15))).saveUnitBinary,
                    new ClMaintenanceUnit(alpha.id, new ClPeriodUnit(today.AddDays(-14), today.AddDays(-14))).saveUnitBinary,
                    new ClMaintenanceUnit(alpha.id, new ClPeriodUnit(today, today)).saveUnitBinary);
                var option = new ClOptionUnit();
                // Keeps 14 days and asks for the cache to be deleted on the next start. The test
                // expects the window 15 days old to be dropped and the one 14 days old kept.
                option.setStorage(14, true);
                // The option file is written straight into the save folder, which must exist
                // first.
                Directory.CreateDirectory(Define.SaveFolderName);
                using (var writer = new BinaryWriter(File.Create(savePath(Define.OptionFileName))))
                {
                    option.saveUnitBinary(writer);
                }
                Directory.CreateDirectory(Define.CacheFolderName);
                File.WriteAllText(Path.Combine(Define.CacheFolderName, "old.bin"), "x");

                var form = await open();
                Assert.False(File.Exists(Path.Combine(Define.CacheFolderName, "old.bin")));
                await close(form);

                Assert.Equal(2, savedMaintenanceCount());
                var saved = new ClOptionUnit();
                using (var reader = new BinaryReader(File.OpenRead(savePath(Define.OptionFileName))))
                {
                    saved.loadUnitBinary(reader);
                }
                // The delete request is cleared once used and saved that way, so the next start
                // keeps the cache.
                Assert.False(saved.deleteCacheNextStartup);
            });
        }
    }
}
