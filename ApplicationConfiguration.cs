namespace KetNoiDauCan
{
    /// <summary>
    /// Newer SDKs generate this class; for net48 the program has its own.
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
