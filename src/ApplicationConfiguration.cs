namespace Boomer_Network_Scan
{
    /// <summary>
    /// What newer .NET generates for Program.Main; net48 has no generator.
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
