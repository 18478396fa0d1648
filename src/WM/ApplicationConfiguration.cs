namespace WM
{
    /// <summary>
    /// The work of the ApplicationConfiguration that .NET 6 and later generate, for net48.
    /// </summary>
    internal static class ApplicationConfiguration
    {
        public static void Initialize()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}
