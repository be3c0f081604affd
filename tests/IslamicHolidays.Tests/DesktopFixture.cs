using System.IO;
using System.Reflection;
using IslamicHolidays.Desktop;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IslamicHolidays.Tests;

[CollectionDefinition("Desktop")]
public sealed class DesktopCollection : ICollectionFixture<DesktopFixture>
{
}

/// <summary>
/// Gives the desktop tests a data folder of their own, so that no test reads or leaves the user's
/// settings, and opens the main window as Program does.
/// </summary>
public sealed class DesktopFixture : IDisposable
{
    private readonly string _home = Path.Combine(Path.GetTempPath(), "islamicholidays-tests-" + Guid.NewGuid().ToString("N"));

    public DesktopFixture()
    {
        // Set before AppSettings and Localizer first run, as both fix their paths then.
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", _home);
        SettingsFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "IslamicHolidays", "settings.txt");
        LanguageFile = (string)typeof(Localizer).GetField("SettingsFile", BindingFlags.NonPublic | BindingFlags.Static)!.GetValue(null);
    }

    public string SettingsFile { get; }

    /// <summary>
    /// Where Localizer keeps the language: beside the test host when that folder is writable, so
    /// it is removed when the tests end.
    /// </summary>
    public string LanguageFile { get; }

    public void Dispose()
    {
        if (File.Exists(LanguageFile))
        {
            File.Delete(LanguageFile);
        }

        if (Directory.Exists(_home))
        {
            Directory.Delete(_home, true);
        }
    }

    /// <summary>
    /// A shown main window in English with the default settings.
    /// </summary>
    internal MainForm OpenDefault()
    {
        if (File.Exists(SettingsFile))
        {
            File.Delete(SettingsFile);
        }

        Localizer.Save("en");
        return Open();
    }

    /// <summary>
    /// A shown main window with whatever settings and language are saved.
    /// </summary>
    internal static MainForm Open()
    {
        var form = new MainForm();
        form.Show();
        Application.DoEvents();
        return form;
    }

    /// <summary>
    /// Raises a control's Click as a mouse click does.
    /// </summary>
    public static void Click(Control control)
    {
        typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(control, new object[] { EventArgs.Empty });
    }
}
