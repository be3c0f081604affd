namespace IslamicHolidays.Desktop;

/// <summary>
/// The start-up settings that Program.Main applies before the first window opens.
/// </summary>
internal static class ApplicationConfiguration
{
    /// <summary>
    /// Turns on visual styles and GDI+ text rendering, which every control of the window expects.
    /// </summary>
    public static void Initialize()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
    }
}
