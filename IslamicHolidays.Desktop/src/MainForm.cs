using System.Globalization;
using System.IO;

namespace IslamicHolidays.Desktop;

/// <summary>
/// The main window: today in both calendars, the two-way converter, the coming holidays and a
/// Gregorian year's holidays with their export, all computed from the settings shown at its top.
/// </summary>
/// <remarks>
/// Built in code, with every text from <see cref="Localizer.T(string)"/>. A change of language
/// closes the window, and Program opens a new one in that language where this one stood.
/// </remarks>
internal sealed class MainForm : Form
{
    /// <summary>
    /// The categories in the order of their check boxes and of the keys in CategoryKeys.
    /// </summary>
    private static readonly HolidayCategory[] CategoryFlags =
    {
        HolidayCategory.Eid, HolidayCategory.Ramadan, HolidayCategory.Hajj, HolidayCategory.Observance, HolidayCategory.MonthStart
    };

    private static readonly string[] CategoryKeys = { "CatEid", "CatRamadan", "CatHajj", "CatObservance", "CatMonthStart" };

    private readonly AppSettings _settings = AppSettings.Load();
    private readonly ToolTip _tips = new();

    /// <summary>
    /// Set while one side of the converter is written from the other, so that the write does not
    /// start a conversion back.
    /// </summary>
    private bool _updating;

    /// <summary>
    /// The Gregorian year shown in HOLIDAYS, and the holidays listed for it, which Export writes.
    /// </summary>
    private int _year = DateTime.Today.Year;
    private IReadOnlyList<Holiday> _listed = Array.Empty<Holiday>();

    internal readonly ComboBox LanguageBox = new() { DropDownStyle = ComboBoxStyle.DropDownList, Width = 150 };
    internal readonly ComboBox MethodBox = new() { DropDownStyle = ComboBoxStyle.DropDownList, Width = 150 };
    internal readonly NumericUpDown AdjustBox = new() { Minimum = -2, Maximum = 2, Width = 50 };
    internal readonly CheckBox[] CategoryBoxes = new CheckBox[5];

    internal readonly Label TodayGregorian = Paragraph(bold: true);
    internal readonly Label TodayHijri = Paragraph(bold: true);
    internal readonly Label TodayHolidays = Paragraph();
    internal readonly Label Tonight = Paragraph();
    internal readonly Label BeginsTonight = Paragraph();

    internal readonly DateTimePicker GregorianPicker = new() { Format = DateTimePickerFormat.Long, Width = 230, Value = DateTime.Today };
    internal readonly NumericUpDown DayBox = new() { Minimum = 1, Maximum = 30, Width = 50 };
    internal readonly ComboBox MonthBox = new() { DropDownStyle = ComboBoxStyle.DropDownList, Width = 130 };
    internal readonly NumericUpDown YearBox = new() { Minimum = HijriDate.MinYear, Maximum = HijriDate.MaxYear, Width = 65 };
    internal readonly CheckBox AfterSunsetBox = new() { AutoSize = true };
    internal readonly Button TodayButton = new() { AutoSize = true };
    internal readonly Label HijriResult = Paragraph(bold: true);
    internal readonly Label OnThisDay = Paragraph();

    internal readonly ListView ComingUpList = List(160, 95, 90);

    internal readonly Label YearLabel = new() { AutoSize = true, Font = new Font(Control.DefaultFont, FontStyle.Bold), Margin = new Padding(8, 8, 8, 0) };
    internal readonly Button PrevYearButton = new() { AutoSize = true };
    internal readonly Button ThisYearButton = new() { AutoSize = true };
    internal readonly Button NextYearButton = new() { AutoSize = true };
    internal readonly Button ExportButton = new() { AutoSize = true };
    internal readonly ListView HolidayList = List(220, 230, 80, 200, 260);

    internal readonly ToolStripStatusLabel Status = new() { Spring = true, TextAlign = ContentAlignment.MiddleLeft };

    /// <summary>
    /// True when the window closed because another language was chosen, so Program opens it again.
    /// </summary>
    public bool LanguageChanged { get; private set; }

    /// <summary>
    /// The window's normal-state bounds when it closed for a language change, also when maximised.
    /// </summary>
    public Rectangle LastBounds { get; private set; }

    /// <summary>
    /// The window's state when it closed for a language change.
    /// </summary>
    public FormWindowState LastState { get; private set; }

    public MainForm()
    {
        Text = Localizer.T("WindowTitle");
        ClientSize = new Size(1180, 760);
        MinimumSize = new Size(900, 600);
        StartPosition = FormStartPosition.CenterScreen;
        if (Localizer.IsRightToLeft)
        {
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            // Numbers read left to right in both languages, and Mono draws a right-to-left
            // number box with its digits cut off.
            foreach (NumericUpDown box in new[] { AdjustBox, DayBox, YearBox })
            {
                box.RightToLeft = RightToLeft.No;
            }
        }

        var panels = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 2 };
        panels.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 28));
        panels.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40));
        panels.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 32));
        panels.RowStyles.Add(new RowStyle(SizeType.Absolute, 300));
        panels.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
        panels.Controls.Add(BuildToday(), 0, 0);
        panels.Controls.Add(BuildConverter(), 1, 0);
        panels.Controls.Add(Group("ComingUp", ComingUpList), 2, 0);
        Control holidays = BuildHolidays();
        panels.Controls.Add(holidays, 0, 1);
        panels.SetColumnSpan(holidays, 3);

        var statusStrip = new StatusStrip();
        statusStrip.Items.Add(Status);

        // Docked controls are laid out from the last added, so the fill goes in first.
        Controls.Add(panels);
        Controls.Add(BuildSettings());
        Controls.Add(BuildHeader());
        Controls.Add(statusStrip);
        RefreshAll();
    }

    /// <summary>
    /// The tagline and the language drop-down.
    /// </summary>
    private Control BuildHeader()
    {
        foreach ((string _, string name) in Localizer.Languages)
        {
            LanguageBox.Items.Add(name);
        }

        LanguageBox.SelectedIndex = Array.FindIndex(Localizer.Languages, l => l.Item1 == Localizer.Current);
        LanguageBox.SelectedIndexChanged += (_, _) => ChangeLanguage(Localizer.Languages[LanguageBox.SelectedIndex].Item1);

        var tagline = new Label { Text = Localizer.T("Tagline"), AutoSize = true, Font = new Font(Control.DefaultFont.FontFamily, 11f), Margin = new Padding(3, 8, 3, 0) };
        var header = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2, Padding = new Padding(6) };
        header.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
        header.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
        header.Controls.Add(tagline, 0, 0);
        header.Controls.Add(Row(Caption("Language"), LanguageBox), 1, 0);
        return header;
    }

    /// <summary>
    /// The calculation, the adjustment and the five categories, which every panel follows.
    /// </summary>
    private Control BuildSettings()
    {
        MethodBox.Items.Add(Localizer.T("MethodUmmAlQura"));
        MethodBox.Items.Add(Localizer.T("MethodTabular"));
        // The items are in the order of the HijriMethod values, so the index is the method.
        MethodBox.SelectedIndex = (int)_settings.Method;
        AdjustBox.Value = _settings.Adjustment;
        _tips.SetToolTip(MethodBox, Localizer.T("CalculationTip"));
        _tips.SetToolTip(AdjustBox, Localizer.T("AdjustTip"));

        var bar = Row(Caption("Calculation"), MethodBox, Caption("Adjust"), AdjustBox);
        bar.Dock = DockStyle.Top;
        bar.WrapContents = true;
        bar.Padding = new Padding(6, 0, 6, 4);
        for (int i = 0; i < CategoryBoxes.Length; i++)
        {
            CategoryBoxes[i] = new CheckBox
            {
                Text = Localizer.T(CategoryKeys[i]),
                AutoSize = true,
                Checked = (_settings.Categories & CategoryFlags[i]) != 0,
                Margin = new Padding(12, 5, 3, 0)
            };
            bar.Controls.Add(CategoryBoxes[i]);
        }

        _tips.SetToolTip(CategoryBoxes[3], Localizer.T("CatObservanceTip"));

        // The handlers are attached after the saved values are shown, so loading saves nothing.
        MethodBox.SelectedIndexChanged += (_, _) => ChangeSettings();
        AdjustBox.ValueChanged += (_, _) => ChangeSettings();
        foreach (CheckBox box in CategoryBoxes)
        {
            box.CheckedChanged += (_, _) => ChangeSettings();
        }

        return bar;
    }

    private Control BuildToday()
    {
        MakeCopyable(TodayHijri);
        return Group("TodayTitle", Column(TodayGregorian, TodayHijri, TodayHolidays, Tonight, BeginsTonight));
    }

    private Control BuildConverter()
    {
        for (int month = 1; month <= 12; month++)
        {
            MonthBox.Items.Add(MonthName((HijriMonth)month));
        }

        AfterSunsetBox.Text = Localizer.T("AfterSunset");
        _tips.SetToolTip(AfterSunsetBox, Localizer.T("AfterSunsetTip"));
        TodayButton.Text = Localizer.T("TodayButton");
        MakeCopyable(HijriResult);

        GregorianPicker.ValueChanged += (_, _) =>
        {
            if (!_updating)
            {
                ShowConversion(GregorianPicker.Value.Date);
            }
        };
        DayBox.ValueChanged += (_, _) => ConvertHijri();
        MonthBox.SelectedIndexChanged += (_, _) => ConvertHijri();
        YearBox.ValueChanged += (_, _) => ConvertHijri();
        AfterSunsetBox.CheckedChanged += (_, _) => ShowConversion(GregorianPicker.Value.Date);
        TodayButton.Click += (_, _) => GregorianPicker.Value = DateTime.Today;

        return Group("ConvertTitle", Column(
            Paragraph("ConvertHint"),
            Row(Caption("Gregorian"), GregorianPicker),
            Caption("Hijri"),
            Row(Caption("Day"), DayBox, Caption("Month"), MonthBox, Caption("Year"), YearBox),
            Row(AfterSunsetBox, TodayButton),
            HijriResult,
            OnThisDay));
    }

    private Control BuildHolidays()
    {
        PrevYearButton.Text = Localizer.T("PrevYear");
        ThisYearButton.Text = Localizer.T("ThisYear");
        NextYearButton.Text = Localizer.T("NextYear");
        ExportButton.Text = Localizer.T("Export");
        _tips.SetToolTip(ExportButton, Localizer.T("ExportTip"));
        _tips.SetToolTip(HolidayList, Localizer.T("ListTip"));

        PrevYearButton.Click += (_, _) => ShowYear(_year - 1);
        ThisYearButton.Click += (_, _) => ShowYear(DateTime.Today.Year);
        NextYearButton.Click += (_, _) => ShowYear(_year + 1);
        ExportButton.Click += (_, _) => Export();
        HolidayList.SelectedIndexChanged += (_, _) =>
        {
            // The NothingToShow row carries no holiday, so a click on it changes nothing.
            if (HolidayList.SelectedItems.Count == 1 && HolidayList.SelectedItems[0].Tag is Holiday holiday)
            {
                try
                {
                    GregorianPicker.Value = holiday.Start;
                }
                catch (ArgumentOutOfRangeException)
                {
                    // The picker shows no day before its MinDate, though the list goes back to 623.
                    ShowOutOfRange();
                }
            }
        };

        var layout = new TableLayoutPanel { Dock = DockStyle.Fill, RowCount = 2 };
        layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
        layout.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
        layout.Controls.Add(Row(PrevYearButton, YearLabel, NextYearButton, ThisYearButton, ExportButton), 0, 0);
        layout.Controls.Add(HolidayList, 0, 1);
        return Group("HolidaysTitle", layout);
    }

    /// <summary>
    /// Recomputes every panel from the current settings, and puts the plain status back.
    /// </summary>
    private void RefreshAll()
    {
        HolidayOptions options = _settings.ToOptions();
        DateTime today = DateTime.Today;

        TodayGregorian.Text = today.ToString("D", Localizer.Culture);
        TodayHijri.Text = Format(HijriDate.FromDateTime(today, false, options.Method, options.Adjustment));
        IReadOnlyList<Holiday> running = HolidayCalendar.GetHolidaysOn(today, options);
        TodayHolidays.Text = running.Count == 0
            ? Localizer.T("NoHolidayToday")
            : string.Join(Environment.NewLine, running.Select(h => h.Days > 1
                ? Localizer.T("DayOf", NameOf(h), h.DayNumber(today), h.Days)
                : NameOf(h)));
        Tonight.Text = Localizer.T("Tonight", Format(HijriDate.FromDateTime(today, true, options.Method, options.Adjustment)));
        IReadOnlyList<Holiday> tonight = HolidayCalendar.GetHolidaysBeginningAtSunset(today, options);
        BeginsTonight.Text = tonight.Count == 0
            ? string.Empty
            : Localizer.T("BeginsTonight", string.Join(", ", tonight.Select(NameOf)));

        ShowConversion(GregorianPicker.Value.Date);

        ComingUpList.Items.Clear();
        foreach (Holiday holiday in HolidayCalendar.GetUpcoming(today, 5, options))
        {
            ComingUpList.Items.Add(new ListViewItem(new[] { NameOf(holiday), ShortDate(holiday.Start), Countdown(holiday, today) }));
        }

        ShowYear(_year);
        Status.Text = Localizer.T("Status", Localizer.T(_settings.Method == HijriMethod.Tabular ? "MethodTabular" : "MethodUmmAlQura"));
    }

    /// <summary>
    /// Whether a coming holiday is already running, starts today or tomorrow, or how far off it is.
    /// </summary>
    internal static string Countdown(Holiday holiday, DateTime today)
    {
        int days = (holiday.Start - today.Date).Days;
        return days switch
        {
            < 0 => Localizer.T("NowTag"),
            0 => Localizer.T("TodayTag"),
            1 => Localizer.T("TomorrowTag"),
            _ => Localizer.T("InDays", days)
        };
    }

    /// <summary>
    /// Writes the Hijri side of the converter, and the holidays of the day, from a Gregorian date.
    /// </summary>
    private void ShowConversion(DateTime date)
    {
        HolidayOptions options = _settings.ToOptions();
        _updating = true;
        try
        {
            HijriDate hijri = HijriDate.FromDateTime(date, AfterSunsetBox.Checked, options.Method, options.Adjustment);
            YearBox.Value = hijri.Year;
            MonthBox.SelectedIndex = (int)hijri.Month - 1;
            // The bound is raised before the day is written, as a 30th cannot go into a 29-day month.
            DayBox.Maximum = HijriDate.DaysInMonth(hijri.Year, hijri.Month, options.Method);
            DayBox.Value = hijri.Day;
            HijriResult.Text = Format(hijri);
            IReadOnlyList<Holiday> holidays = HolidayCalendar.GetHolidaysOn(date, options);
            OnThisDay.Text = holidays.Count == 0
                ? Localizer.T("NoHolidayThisDay")
                : Localizer.T("OnThisDay", string.Join(", ", holidays.Select(NameOf)));
        }
        catch (ArgumentOutOfRangeException)
        {
            ShowOutOfRange();
        }
        finally
        {
            _updating = false;
        }
    }

    /// <summary>
    /// Sets the Gregorian side of the converter from the Hijri fields.
    /// </summary>
    private void ConvertHijri()
    {
        if (_updating)
        {
            return;
        }

        HolidayOptions options = _settings.ToOptions();
        var month = (HijriMonth)(MonthBox.SelectedIndex + 1);
        int year = (int)YearBox.Value;
        DateTime date;
        _updating = true;
        try
        {
            DayBox.Maximum = HijriDate.DaysInMonth(year, month, options.Method);
            date = new HijriDate(year, month, (int)DayBox.Value, options.Method).ToDateTime(options.Method, options.Adjustment);
            // The Hijri day begins at the sunset before, so with After sunset ticked it is the
            // evening of the day before, and converting back gives the same Hijri date.
            if (AfterSunsetBox.Checked)
            {
                date = date.AddDays(-1);
            }

            GregorianPicker.Value = date;
        }
        catch (ArgumentOutOfRangeException)
        {
            // The library's refusal, or a date before the first the picker can show.
            ShowOutOfRange();
            return;
        }
        finally
        {
            _updating = false;
        }

        ShowConversion(date);
    }

    /// <summary>
    /// Names the Hijri years the converter converts: from the first whose days the picker can all
    /// show, the year after that of its MinDate, to the library's last.
    /// </summary>
    private void ShowOutOfRange()
    {
        HolidayOptions options = _settings.ToOptions();
        int firstYear = HijriDate.FromDateTime(GregorianPicker.MinDate, false, options.Method, options.Adjustment).Year + 1;
        HijriResult.Text = Localizer.T("OutOfRange", firstYear, HijriDate.MaxYear);
        OnThisDay.Text = string.Empty;
    }

    /// <summary>
    /// Lists the holidays of a Gregorian year, kept within the years the library supports.
    /// </summary>
    internal void ShowYear(int year)
    {
        _year = Math.Min(Math.Max(year, HolidayCalendar.MinYear), HolidayCalendar.MaxYear);
        YearLabel.Text = _year.ToString(CultureInfo.InvariantCulture);
        PrevYearButton.Enabled = _year > HolidayCalendar.MinYear;
        NextYearButton.Enabled = _year < HolidayCalendar.MaxYear;

        _listed = HolidayCalendar.GetHolidays(_year, _settings.ToOptions());
        HolidayList.BeginUpdate();
        HolidayList.Items.Clear();
        foreach (Holiday holiday in _listed)
        {
            string dates = holiday.Days == 1
                ? ShortDate(holiday.Start)
                : ShortDate(holiday.Start) + " – " + ShortDate(holiday.End);
            HolidayList.Items.Add(new ListViewItem(new[]
            {
                NameOf(holiday),
                dates,
                holiday.Days > 1 ? Localizer.T("Days", holiday.Days) : string.Empty,
                Format(holiday.HijriStart),
                Localizer.T("BeginsAtSunset", ShortDate(holiday.EveningBefore))
            }) { Tag = holiday });
        }

        if (_settings.Categories == HolidayCategory.None)
        {
            HolidayList.Items.Add(Localizer.T("NothingToShow"));
        }

        HolidayList.EndUpdate();
    }

    private void Export()
    {
        using var dialog = new SaveFileDialog
        {
            Filter = Localizer.T("ExportFilter"),
            FileName = Localizer.T("ExportName", _year) + ".ics"
        };
        if (dialog.ShowDialog(this) == DialogResult.OK)
        {
            ExportTo(dialog.FileName);
        }
    }

    /// <summary>
    /// Writes the listed holidays to an .ics file and says on the status line how it went.
    /// </summary>
    internal void ExportTo(string path)
    {
        try
        {
            IcsCalendar.Save(_listed, path, Localizer.T("ExportName", _year));
            Status.Text = Localizer.T("Exported", path);
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
        {
            Status.Text = Localizer.T("ExportFailed");
        }
    }

    private void ChangeSettings()
    {
        _settings.Method = (HijriMethod)MethodBox.SelectedIndex;
        _settings.Adjustment = (int)AdjustBox.Value;
        HolidayCategory categories = HolidayCategory.None;
        for (int i = 0; i < CategoryBoxes.Length; i++)
        {
            if (CategoryBoxes[i].Checked)
            {
                categories |= CategoryFlags[i];
            }
        }

        _settings.Categories = categories;
        _settings.Save();
        RefreshAll();
    }

    private void ChangeLanguage(string code)
    {
        if (code == Localizer.Current)
        {
            return;
        }

        Localizer.Save(code);
        LanguageChanged = true;
        // RestoreBounds holds the normal-state bounds while the window is maximised or minimised.
        LastBounds = WindowState == FormWindowState.Normal ? Bounds : RestoreBounds;
        LastState = WindowState;
        Close();
    }

    private void MakeCopyable(Label label)
    {
        label.Cursor = Cursors.Hand;
        _tips.SetToolTip(label, Localizer.T("ClickToCopy"));
        label.Click += (_, _) =>
        {
            Clipboard.SetText(label.Text);
            Status.Text = Localizer.T("Copied", label.Text);
        };
    }

    /// <summary>
    /// Arabic names and dates in the Arabic interface, English ones in every other.
    /// </summary>
    private static bool Arabic => Localizer.Current == "ar";

    private static string NameOf(Holiday holiday) => Arabic ? holiday.ArabicName : holiday.Name;

    private static string MonthName(HijriMonth month) => Arabic ? HijriDate.GetArabicMonthName(month) : HijriDate.GetMonthName(month);

    private static string Format(HijriDate date) => Arabic ? date.ToArabicString() : date.ToString();

    private static string ShortDate(DateTime date) => date.ToString("d MMM yyyy", Localizer.Culture);

    private static Label Caption(string key) => new() { Text = Localizer.T(key), AutoSize = true, Margin = new Padding(3, 6, 3, 0) };

    /// <summary>
    /// A label that wraps within its panel; with a key it shows that text.
    /// </summary>
    private static Label Paragraph(string key = null, bool bold = false) => new()
    {
        Text = key is null ? string.Empty : Localizer.T(key),
        AutoSize = true,
        MaximumSize = new Size(320, 0),
        Margin = new Padding(3, 4, 3, 4),
        Font = bold ? new Font(Control.DefaultFont.FontFamily, 10f, FontStyle.Bold) : Control.DefaultFont
    };

    private static ListView List(params int[] widths)
    {
        var list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, HeaderStyle = ColumnHeaderStyle.None };
        foreach (int width in widths)
        {
            list.Columns.Add(string.Empty, width);
        }

        return list;
    }

    private static Control Group(string key, Control content)
    {
        content.Dock = DockStyle.Fill;
        var group = new GroupBox { Text = Localizer.T(key), Dock = DockStyle.Fill, Padding = new Padding(6) };
        group.Controls.Add(content);
        return group;
    }

    private static FlowLayoutPanel Row(params Control[] controls)
    {
        var row = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Margin = new Padding(0) };
        row.Controls.AddRange(controls);
        return row;
    }

    private static FlowLayoutPanel Column(params Control[] controls)
    {
        var column = Row(controls);
        column.FlowDirection = FlowDirection.TopDown;
        column.AutoScroll = true;
        return column;
    }
}
