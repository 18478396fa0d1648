/*
 * These helpers host every test on one background STA thread that runs a WinForms message loop,
 * reached through a hidden Control whose handle belongs to that thread. Run posts the async test
 * body to that loop with BeginInvoke, so each await in the body resumes on the same UI thread,
 * while the calling test thread blocks until the body ends. The other helpers find FmMain's
 * controls by name, read private fields by reflection, and write or read the binary save files in
 * the working folder. Parallel runs are off because all tests share the one UI thread and the
 * process-wide current directory.
 */
using System.Reflection;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WM.Tests
{
    /// <summary>
    /// Runs each test body on one WinForms thread with a message loop, in a new working folder,
    /// and drives FmMain as a user would: menu items, dialogs and the controls they show.
    /// </summary>
    internal static class Ui
    {
        /// <summary>
        /// The static initializer starts the UI thread the first time Ui is touched, and marshal is
        /// the only way into it.
        /// </summary>
        private static readonly Control marshal = start();

        private static Control start()
        {
            Control? control = null;
            var ready = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                // With this context installed, awaits inside posted bodies continue on this thread
                // rather than on the thread pool.
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                control = new Control();
                // Reading Handle creates the window handle here, so BeginInvoke on this control
                // later queues work to this thread.
                _ = control.Handle;
                // ready is set only after the handle exists, so start never returns a control that
                // BeginInvoke would reject.
                ready.Set();
                // Application.Run with no form pumps messages until the process ends, and
                // IsBackground lets the test host exit without stopping it.
                Application.Run();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.Wait();
            return control!;
        }

        public static void Run(Func<Task> body)
        {
            // A fresh folder per run keeps one test's save files out of the next.
            string folder = Path.Combine(Path.GetTempPath(), "wm-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var done = new TaskCompletionSource<bool>();
            // The async lambda runs as async void, so the try and catch route every failure into
            // done instead of the message loop.
            marshal.BeginInvoke(new Action(async () =>
            {
                try
                {
                    Environment.CurrentDirectory = folder;
                    await body();
                    done.SetResult(true);
                }
                catch (Exception e)
                {
                    done.SetException(e);
                }
                finally
                {
                    // ToList copies the collection first, because disposing a form removes it from
                    // OpenForms during the loop.
                    foreach (var form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        form.Dispose();
                    }
                }
            }));
            // Wait rethrows a failed body wrapped in an AggregateException, and a timeout leaves
            // the body still running on the UI thread.
            if (!done.Task.Wait(TimeSpan.FromSeconds(120)))
            {
                throw new TimeoutException("the test body did not end");
            }
        }

        public static async Task<FmMain> open()
        {
            var form = new FmMain();
            form.Show();
            // The short delay lets messages queued by Show run before the test acts.
            await Task.Delay(200);
            return form;
        }

        /// <summary>Closes the window as its close box would and waits until it has saved.</summary>
        public static async Task close(FmMain form)
        {
            // Waiting for the browser load ensures Close runs on a fully started window.
            await until(() => isLoaded(form));
            form.Close();
            await until(() => form.IsDisposed);
            // the browser ends with the program, as a restart would end it
            ((Control)typeof(ClWebView2).GetField("webView", flags)!.GetValue(webView2(form))!).Dispose();
        }

        private const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;

        private static object webView2(FmMain form)
        {
            return typeof(FmMain).GetField("webView2", flags)!.GetValue(form)!;
        }

        /// <summary>Whether the main window's browser has loaded.</summary>
        public static bool isLoaded(FmMain form)
        {
            return (bool)typeof(ClWebView2).GetField("coreLoadResult", flags)!.GetValue(webView2(form))!;
        }

        public static T find<T>(Control parent, string name) where T : Control
        {
            // Find searches all descendants, and Single throws when no control or more than one
            // control has the name.
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static void menu(FmMain form, string name)
        {
            // Items is indexed by the item's Name, and PerformClick raises Click as a user's click
            // would.
            find<MenuStrip>(form, "menuStripMain").Items[name].PerformClick();
        }

        /// <summary>Acts on the next shown dialog of type T while the caller's ShowDialog runs.</summary>
        public static void onDialog<T>(Action<T> act, Func<T, bool>? which = null) where T : Form
        {
            // A WinForms timer ticks on the UI thread, and a modal dialog's own loop still pumps
            // those ticks, so the handler runs while the caller is blocked.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The Visible check skips forms not yet shown, and which chooses among several
                // open forms of type T.
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (which == null || which(f)));
                if (form != null)
                {
                    // Disposing the timer before act makes the action run at most once.
                    timer.Dispose();
                    act(form);
                }
            };
            timer.Start();
        }

        public static async Task until(Func<bool> condition, int seconds = 40)
        {
            // The condition is tested before the first delay, so a true condition returns at once;
            // otherwise it polls every 50 ms until the limit.
            var limit = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > limit)
                {
                    throw new TimeoutException("condition not met");
                }
                await Task.Delay(50);
            }
        }

        /// <summary>
        /// The handler is armed before the menu click so that it is already waiting when the dialog
        /// appears.
        /// </summary>
        public static void addTitle(FmMain form, string title, string url, string search = "", string mark = "■", string click = "")
        {
            onDialog<FmListSetting>(fm =>
            {
                find<TextBox>(fm, "textBoxTitle").Text = title;
                find<TextBox>(fm, "textBoxURL").Text = url;
                find<TextBox>(fm, "textBoxSearch").Text = search;
                // An empty click leaves the check box unchecked.
                find<CheckBox>(fm, "checkBoxClickCheck").Checked = click != "";
                find<TextBox>(fm, "textBoxClickWord").Text = click;
                find<ComboBox>(fm, "comboBoxMarker").Text = mark;
                find<Button>(fm, "buttonComplete").PerformClick();
            });
            menu(form, "toolStripMenuItemAdd");
        }

        public static List<UcRegisterUnit> rows(FmMain form)
        {
            return find<FlowLayoutPanel>(form, "flowLayoutPanelTitle").Controls.Cast<UcRegisterUnit>().ToList();
        }

        public static List<string> titles(FmMain form)
        {
            return rows(form).Select(uc => find<Label>(uc, "labelTitle").Text).ToList();
        }

        public static List<UcDayUnit> days(FmMain form)
        {
            return find<TableLayoutPanel>(form, "tableLayoutPanelCalendar").Controls.Cast<UcDayUnit>().ToList();
        }

        public static UcDayUnit day(FmMain form, DateTime date)
        {
            // The format's slash is the current culture's date separator, so Tag must have been
            // written the same way.
            return days(form).Single(d => Equals(d.Tag, date.ToString("yyyy/MM/dd")));
        }

        public static List<string> marks(FmMain form, DateTime date)
        {
            return find<FlowLayoutPanel>(day(form, date), "flowLayoutPanelIcon").Controls.Cast<Label>().Select(l => l.Text).ToList();
        }

        /// <summary>The detail rows after a click on the day: title and period.</summary>
        public static List<string> details(FmMain form, DateTime date)
        {
            // OnClick is protected, so raise invokes it by reflection to run the day's click
            // handling.
            raise(day(form, date), "OnClick", EventArgs.Empty);
            return find<FlowLayoutPanel>(form, "flowLayoutPanelDetail").Controls.Cast<UcMaintenanceDetail>()
                .Select(d => find<Label>(d, "labelTitle").Text + " " + find<Label>(d, "labelDatePeriod").Text).ToList();
        }

        public static void raise(Control control, string method, EventArgs e)
        {
            // Invoke wraps any exception thrown by the method in a TargetInvocationException.
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(control, new object[] { e });
        }

        public static string logText()
        {
            // Single requires exactly one open log window.
            var log = Application.OpenForms.OfType<FmMLog>().Single();
            return find<TextBox>(log, "textBoxLog").Text;
        }

        public static string savePath(string fileName)
        {
            return Path.Combine(Define.SaveFolderName, fileName);
        }

        /// <summary>Writes a list file the way FmMain saves it: version, count, then each unit.</summary>
        public static void seed(string fileName, string version, params Action<BinaryWriter>[] units)
        {
            Directory.CreateDirectory(Define.SaveFolderName);
            // The using declaration disposes the writer at method end, flushing and closing the
            // file.
            using var writer = new BinaryWriter(File.Create(savePath(fileName)));
            writer.Write(version);
            // The count is taken from units.Length, so it always equals the number of unit writers
            // called.
            writer.Write(units.Length);
            foreach (var unit in units)
            {
                unit(writer);
            }
        }

        public static ClRegisterUnit seedTitle(string title, string mark)
        {
            // Each call gets a new Guid, so two seeded titles never share an identity.
            return new ClRegisterUnit(Guid.NewGuid()) { title = title, mark = new ClMark(mark, Color.Black) };
        }

        public static int savedMaintenanceCount()
        {
            using var reader = new BinaryReader(File.OpenRead(savePath(Define.MaintenanceListFileName)));
            // Skipping the length-prefixed version string leaves the reader at the Int32 count,
            // matching seed's layout.
            reader.ReadString();
            return reader.ReadInt32();
        }
    }
}
