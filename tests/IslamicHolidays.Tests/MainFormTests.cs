/*
 * Drives the desktop main window through its own controls and checks what it shows against the
 * holiday library, the Hijri conversion and the localized strings. The tests share a
 * DesktopFixture through the xUnit "Desktop" collection, so they do not run in parallel with one
 * another. OpenDefault gives a window to work on, and DesktopFixture.Open opens a fresh one that
 * reads what an earlier window saved. Settings and the chosen language outlive a window, so the
 * language test puts English back in its finally block.
 */
using System.IO;
using IslamicHolidays.Desktop;

namespace IslamicHolidays.Tests;

/// <summary>
/// The main window's jobs, driven through its own controls.
/// </summary>
[Collection("Desktop")]
public class MainFormTests
{
    private readonly DesktopFixture _fixture;

    public MainFormTests(DesktopFixture fixture)
    {
        _fixture = fixture;
    }

    [Fact]
    public void WindowOpensWithTitleTaglineAndPanels()
    {
        using MainForm form = _fixture.OpenDefault();
        Assert.True(form.Visible);
        Assert.Equal(Localizer.T("WindowTitle"), form.Text);
        Assert.Contains(Localizer.T("Tagline"), Texts(form));
        Assert.Equal("English", form.LanguageBox.Text);
        Assert.Equal(Localizer.T("Status", Localizer.T("MethodUmmAlQura")), form.Status.Text);
        // The coming-up list shows five holidays.
        Assert.Equal(5, form.ComingUpList.Items.Count);
        Assert.NotEmpty(form.HolidayList.Items.Cast<ListViewItem>());
    }

    [Fact]
    public void TodayShowsBothCalendarsAndTodaysHolidays()
    {
        using MainForm form = _fixture.OpenDefault();
        DateTime today = DateTime.Today;
        var options = new HolidayOptions { Categories = HolidayCategory.All };
        // The Gregorian date uses the long date pattern of the current language.
        Assert.Equal(today.ToString("D", Localizer.Culture), form.TodayGregorian.Text);
        Assert.Equal(HijriDate.FromDateTime(today).ToString(), form.TodayHijri.Text);
        IReadOnlyList<Holiday> holidays = HolidayCalendar.GetHolidaysOn(today, options);
        if (holidays.Count == 0)
        {
            Assert.Equal(Localizer.T("NoHolidayToday"), form.TodayHolidays.Text);
        }
        else
        {
            Assert.All(holidays, h => Assert.Contains(h.Name, form.TodayHolidays.Text));
        }

        // Tonight shows the Hijri date that begins at today's sunset, the after-sunset conversion.
        Assert.Equal(Localizer.T("Tonight", HijriDate.FromDateTime(today, true)), form.Tonight.Text);
        // The begins-tonight line has text exactly when some holiday begins at this evening's
        // sunset.
        Assert.Equal(HolidayCalendar.GetHolidaysBeginningAtSunset(today, options).Count > 0, form.BeginsTonight.Text.Length > 0);

        // Clicking the Hijri date copies it and reports that in the status bar.
        DesktopFixture.Click(form.TodayHijri);
        Assert.Equal(Localizer.T("Copied", form.TodayHijri.Text), form.Status.Text);
    }

    [Fact]
    public void SettingsReachEveryPanelAndSurviveANewWindow()
    {
        DateTime today = DateTime.Today;
        using (MainForm form = _fixture.OpenDefault())
        {
            // Index 1 is the tabular method, the adjustment moves the date by one day, and the
            // fifth category box is cleared.
            form.MethodBox.SelectedIndex = 1;
            form.AdjustBox.Value = 1;
            form.CategoryBoxes[4].Checked = false;
            Assert.Equal(HijriDate.FromDateTime(today, false, HijriMethod.Tabular, 1).ToString(), form.TodayHijri.Text);
            Assert.Equal(Localizer.T("Status", Localizer.T("MethodTabular")), form.Status.Text);
            var options = new HolidayOptions { Method = HijriMethod.Tabular, Adjustment = 1 };
            // With the fifth box cleared, the year's list matches what the default options give.
            Assert.Equal(HolidayCalendar.GetHolidays(today.Year, options).Count, form.HolidayList.Items.Count);
            Assert.Equal(HolidayCalendar.GetUpcoming(today, 5, options)[0].Name, form.ComingUpList.Items[0].Text);
        }

        using MainForm reopened = DesktopFixture.Open();
        Assert.Equal((1, 1m), (reopened.MethodBox.SelectedIndex, reopened.AdjustBox.Value));
        Assert.Equal(new[] { true, true, true, true, false }, reopened.CategoryBoxes.Select(b => b.Checked));
        Assert.Equal(HijriDate.FromDateTime(today, false, HijriMethod.Tabular, 1).ToString(), reopened.TodayHijri.Text);
    }

    [Fact]
    public void ChoosingALanguageSavesItAndClosesTheWindow()
    {
        // No using here: choosing a language closes and disposes the window by itself.
        MainForm form = _fixture.OpenDefault();
        try
        {
            form.Bounds = new Rectangle(40, 30, 1000, 700);
            form.LanguageBox.SelectedIndex = Array.FindIndex(Localizer.Languages, l => l.Item1 == "ar");
            Assert.True(form.LanguageChanged);
            Assert.True(form.IsDisposed);
            // The window still holds its last bounds and state after it has closed.
            Assert.Equal((new Rectangle(40, 30, 1000, 700), FormWindowState.Normal), (form.LastBounds, form.LastState));
            // The language file holds the chosen code and nothing else.
            Assert.Equal("ar", File.ReadAllText(_fixture.LanguageFile));

            using MainForm arabic = DesktopFixture.Open();
            Assert.Equal((RightToLeft.Yes, true), (arabic.RightToLeft, arabic.RightToLeftLayout));
            Assert.Equal("العربية", arabic.LanguageBox.Text);
            Assert.Equal(HijriDate.Today.ToArabicString(), arabic.TodayHijri.Text);
            // Index 9 of the zero-based month list is Shawwal, the tenth month.
            Assert.Equal("شوال", arabic.MonthBox.Items[9]);
        }
        finally
        {
            // Saving English again leaves later tests with English text.
            Localizer.Save("en");
        }
    }

    [Fact]
    public void GregorianDateConvertsToHijri()
    {
        using MainForm form = _fixture.OpenDefault();
        form.GregorianPicker.Value = new DateTime(2026, 3, 20);
        // 20 March 2026 is 1 Shawwal 1447: day 1, month index 9, year 1447.
        Assert.Equal((1m, 9, 1447m), (form.DayBox.Value, form.MonthBox.SelectedIndex, form.YearBox.Value));
        Assert.Equal("1 Shawwal 1447 AH", form.HijriResult.Text);
        Assert.Equal(Localizer.T("OnThisDay", "Eid al-Fitr"), form.OnThisDay.Text);

        form.GregorianPicker.Value = new DateTime(2026, 3, 19);
        Assert.Equal("30 Ramadan 1447 AH", form.HijriResult.Text);
        // After sunset the Hijri day moves on to 1 Shawwal, while the Gregorian date stays 19
        // March and the holiday shown is still Ramadan.
        form.AfterSunsetBox.Checked = true;
        Assert.Equal("1 Shawwal 1447 AH", form.HijriResult.Text);
        Assert.Equal(new DateTime(2026, 3, 19), form.GregorianPicker.Value.Date);
        Assert.Equal(Localizer.T("OnThisDay", "Ramadan"), form.OnThisDay.Text);
        form.GregorianPicker.Value = new DateTime(2026, 3, 24);
        // Eid ended on 22 March, so 24 March has no holiday.
        Assert.Equal(Localizer.T("NoHolidayThisDay"), form.OnThisDay.Text);
    }

    [Fact]
    public void HijriDateConvertsToGregorianAndRefusesWhatTheCalendarLacks()
    {
        using MainForm form = _fixture.OpenDefault();
        form.YearBox.Value = 1447;
        // Month index 8 is Ramadan, whose first day is 18 February 2026.
        form.MonthBox.SelectedIndex = 8;
        form.DayBox.Value = 1;
        Assert.Equal(new DateTime(2026, 2, 18), form.GregorianPicker.Value.Date);
        Assert.Equal(Localizer.T("OnThisDay", "Ramadan"), form.OnThisDay.Text);
        form.AfterSunsetBox.Checked = true;
        // Stepping the day away and back reruns the conversion from the Hijri fields with the box
        // ticked, since setting the same value again raises no change; 1 Ramadan then begins on
        // the evening of 17 February.
        form.DayBox.Value = 2;
        form.DayBox.Value = 1;
        Assert.Equal(new DateTime(2026, 2, 17), form.GregorianPicker.Value.Date);
        Assert.Equal("1 Ramadan 1447 AH", form.HijriResult.Text);

        // The picker's first day, 1 January 1753, falls in 1166, so 1167 is the first whole year.
        string refused = Localizer.T("OutOfRange", 1167, HijriDate.MaxYear);
        // Both directions give the same refusal: a Gregorian year beyond the range and Hijri year
        // 1.
        form.GregorianPicker.Value = new DateTime(9990, 1, 1);
        Assert.Equal(refused, form.HijriResult.Text);
        form.YearBox.Value = 1;
        Assert.Equal(refused, form.HijriResult.Text);

        // With the sunset box still ticked, the Today button gives today's after-sunset Hijri
        // date.
        form.TodayButton.PerformClick();
        Assert.Equal(DateTime.Today, form.GregorianPicker.Value.Date);
        Assert.Equal(HijriDate.FromDateTime(DateTime.Today, true).ToString(), form.HijriResult.Text);
    }

    [Fact]
    public void DayBoundFollowsTheMonthUnderEachMethod()
    {
        using MainForm form = _fixture.OpenDefault();
        form.YearBox.Value = 1447;
        // Month index 3 is Rabi al-Thani, whose 30th day is 22 October 2025.
        form.MonthBox.SelectedIndex = 3;
        form.DayBox.Value = 30;
        Assert.Equal(new DateTime(2025, 10, 22), form.GregorianPicker.Value.Date);
        // Jumada al-Akhirah 1447 has 29 days in the table, so the 30th becomes the 29th.
        form.MonthBox.SelectedIndex = 5;
        Assert.Equal((29m, 29m), (form.DayBox.Maximum, form.DayBox.Value));
        Assert.Equal("29 Jumada al-Akhirah 1447 AH", form.HijriResult.Text);

        // Under the tabular method the bound follows that method's months: 30 days for the twelfth
        // month, 29 for the fourth.
        form.MethodBox.SelectedIndex = 1;
        form.MonthBox.SelectedIndex = 11;
        Assert.Equal(30m, form.DayBox.Maximum);
        form.MonthBox.SelectedIndex = 3;
        Assert.Equal(29m, form.DayBox.Maximum);
    }

    [Fact]
    public void ClickingTheConvertedDateCopiesIt()
    {
        using MainForm form = _fixture.OpenDefault();
        form.GregorianPicker.Value = new DateTime(2026, 3, 20);
        DesktopFixture.Click(form.HijriResult);
        Assert.Equal(Localizer.T("Copied", "1 Shawwal 1447 AH"), form.Status.Text);
        // The text reaches the system clipboard, not only the status bar.
        Assert.Equal("1 Shawwal 1447 AH", Clipboard.GetText());
    }

    [Fact]
    public void ComingUpListsTheNextFiveWithTags()
    {
        using MainForm form = _fixture.OpenDefault();
        DateTime today = DateTime.Today;
        IReadOnlyList<Holiday> next = HolidayCalendar.GetUpcoming(today, 5, new HolidayOptions { Categories = HolidayCategory.All });
        Assert.Equal(next.Select(h => h.Name), form.ComingUpList.Items.Cast<ListViewItem>().Select(i => i.Text));
        // The third column holds the tag Countdown gives each holiday.
        Assert.Equal(next.Select(h => MainForm.Countdown(h, today)), form.ComingUpList.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text));
    }

    [Fact]
    public void TagsAtTheirEdges()
    {
        Holiday eid = HolidayCalendar.Find(HolidayId.EidAlFitr, 2026)!;
        // For Eid from 20 to 22 March: its last day still counts as running, its first day gives
        // the today tag, the day before gives tomorrow, and two days before gives a count of 2.
        Assert.Equal(Localizer.T("NowTag"), MainForm.Countdown(eid, new DateTime(2026, 3, 22)));
        Assert.Equal(Localizer.T("TodayTag"), MainForm.Countdown(eid, new DateTime(2026, 3, 20)));
        Assert.Equal(Localizer.T("TomorrowTag"), MainForm.Countdown(eid, new DateTime(2026, 3, 19)));
        Assert.Equal(Localizer.T("InDays", 2), MainForm.Countdown(eid, new DateTime(2026, 3, 18)));
    }

    [Fact]
    public void HolidaysOfAYearMoveThroughTheYearsAndShowInTheConverter()
    {
        using MainForm form = _fixture.OpenDefault();
        int year = DateTime.Today.Year;
        var options = new HolidayOptions { Categories = HolidayCategory.All };
        form.NextYearButton.PerformClick();
        Assert.Equal((year + 1).ToString(), form.YearLabel.Text);
        IReadOnlyList<Holiday> listed = HolidayCalendar.GetHolidays(year + 1, options);
        Assert.Equal(listed.Select(h => h.Name), form.HolidayList.Items.Cast<ListViewItem>().Select(i => i.Text));
        // The first holiday lasting more than one day, so the days column shows a count above one.
        Holiday eid = listed.First(h => h.Days > 1);
        string[] row = form.HolidayList.Items[listed.ToList().IndexOf(eid)].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
        Assert.Equal(Localizer.T("Days", eid.Days), row[2]);
        Assert.Equal(eid.HijriStart.ToString(), row[3]);
        // The fifth column names the evening before the start, in the short date form of the
        // current language.
        Assert.Equal(Localizer.T("BeginsAtSunset", eid.EveningBefore.ToString("d MMM yyyy", Localizer.Culture)), row[4]);

        // Selecting a row moves the converter to that holiday's start.
        form.HolidayList.Items[listed.ToList().IndexOf(eid)].Selected = true;
        Assert.Equal(eid.Start, form.GregorianPicker.Value.Date);
        Assert.Equal(eid.HijriStart.ToString(), form.HijriResult.Text);

        // A holiday before the picker's first day is refused, and the picker keeps its date.
        form.ShowYear(1752);
        form.HolidayList.Items[0].Selected = true;
        Assert.Equal(Localizer.T("OutOfRange", 1167, HijriDate.MaxYear), form.HijriResult.Text);
        Assert.Equal(eid.Start, form.GregorianPicker.Value.Date);

        form.ThisYearButton.PerformClick();
        form.PrevYearButton.PerformClick();
        Assert.Equal((year - 1).ToString(), form.YearLabel.Text);
    }

    [Fact]
    public void YearStaysWithinTheLibrarysRange()
    {
        using MainForm form = _fixture.OpenDefault();
        // A year past either end is clamped to MaxYear or MinYear, and the button that would leave
        // the range is disabled.
        form.ShowYear(HolidayCalendar.MaxYear + 5);
        Assert.Equal((HolidayCalendar.MaxYear.ToString(), false, true), (form.YearLabel.Text, form.NextYearButton.Enabled, form.PrevYearButton.Enabled));
        form.ShowYear(HolidayCalendar.MinYear - 5);
        Assert.Equal((HolidayCalendar.MinYear.ToString(), false, true), (form.YearLabel.Text, form.PrevYearButton.Enabled, form.NextYearButton.Enabled));
    }

    [Fact]
    public void NoCategoryTickedShowsNothingToShow()
    {
        using MainForm form = _fixture.OpenDefault();
        DateTime shown = form.GregorianPicker.Value;
        foreach (CheckBox box in form.CategoryBoxes)
        {
            box.Checked = false;
        }

        // With no category, the list holds a single placeholder row.
        ListViewItem item = Assert.Single(form.HolidayList.Items.Cast<ListViewItem>());
        Assert.Equal(Localizer.T("NothingToShow"), item.Text);
        // Selecting the placeholder leaves the picker's date as it was.
        item.Selected = true;
        Assert.Equal(shown, form.GregorianPicker.Value);
        Assert.Empty(form.ComingUpList.Items);
    }

    [Fact]
    public void ExportWritesTheListedHolidays()
    {
        using MainForm form = _fixture.OpenDefault();
        int year = DateTime.Today.Year;
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".ics");
        try
        {
            form.ExportTo(path);
            Assert.Equal(Localizer.T("Exported", path), form.Status.Text);
            string ics = File.ReadAllText(path);
            IReadOnlyList<Holiday> listed = HolidayCalendar.GetHolidays(year, new HolidayOptions { Categories = HolidayCategory.All });
            // Splitting on BEGIN:VEVENT gives one piece more than there are events, so subtracting
            // one counts them.
            Assert.Equal(listed.Count, ics.Split(new[] { "BEGIN:VEVENT" }, StringSplitOptions.None).Length - 1);
            Assert.All(listed, h => Assert.Contains("DTSTART;VALUE=DATE:" + h.Start.ToString("yyyyMMdd"), ics));
            // The calendar name carries the year shown.
            Assert.Contains("X-WR-CALNAME:" + Localizer.T("ExportName", year), ics);
        }
        finally
        {
            File.Delete(path);
        }

        // The file was just deleted, so a folder beneath its path cannot exist and the export
        // fails.
        form.ExportTo(Path.Combine(path, "missing", "holidays.ics"));
        Assert.Equal(Localizer.T("ExportFailed"), form.Status.Text);
    }

    /// <summary>
    /// Gathers the text of every control below the given one, depth first; the given control's own
    /// text is left out.
    /// </summary>
    private static IEnumerable<string> Texts(Control control) =>
        control.Controls.Cast<Control>().SelectMany(c => new[] { c.Text }.Concat(Texts(c)));
}
