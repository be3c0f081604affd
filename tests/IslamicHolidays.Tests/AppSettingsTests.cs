/*
 * Checks that AppSettings.Load skips malformed lines and keeps the last value of a repeated key.
 * The settings file it reads is the one the shared Desktop fixture places in its own temporary
 * folder.
 */
using System.IO;
using IslamicHolidays.Desktop;

namespace IslamicHolidays.Tests;

[Collection("Desktop")]
public class AppSettingsTests
{
    private readonly DesktopFixture _fixture;

    public AppSettingsTests(DesktopFixture fixture)
    {
        _fixture = fixture;
    }

    [Fact]
    public void LoadSkipsBadLinesAndKeepsTheLastOfARepeatedKey()
    {
        Directory.CreateDirectory(Path.GetDirectoryName(_fixture.SettingsFile)!);
        File.WriteAllLines(_fixture.SettingsFile, new[]
        {
            "no equals sign", "=Tabular", "Method=Tabular", "Adjustment=1", "Adjustment=7", "Adjustment=-2",
            "Categories=99", "Categories=x"
        });
        AppSettings settings = AppSettings.Load();
        // The file is removed before the asserts, so a failing check leaves nothing behind for a
        // later test in the collection to load.
        File.Delete(_fixture.SettingsFile);
        Assert.Equal((HijriMethod.Tabular, -2), (settings.Method, settings.Adjustment));
        // 99 keeps only its five flag bits, 3; the unreadable value after it changes nothing.
        Assert.Equal(HolidayCategory.Eid | HolidayCategory.Ramadan, settings.Categories);
        Assert.Equal(settings.Categories, settings.ToOptions().Categories);
    }
}
