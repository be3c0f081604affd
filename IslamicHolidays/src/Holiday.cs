using System;
using System.Collections.Generic;
using System.Linq;

namespace IslamicHolidays;

/// <summary>
/// The kinds of occasion, which can be combined.
/// </summary>
[Flags]
public enum HolidayCategory
{
    None = 0,
    Eid = 1,
    Ramadan = 2,
    Hajj = 4,
    Observance = 8,
    MonthStart = 16,
    /// <summary>
    /// Month starts are left out of Default, so the usual lists show only holidays.
    /// </summary>
    Default = Eid | Ramadan | Hajj | Observance,
    All = Default | MonthStart
}

/// <summary>
/// The occasions of the Islamic calendar.
/// </summary>
public enum HolidayId
{
    IslamicNewYear,
    Ashura,
    MawlidAnNabi,
    IsraMiraj,
    MidShaban,
    Ramadan,
    LaylatAlQadr,
    EidAlFitr,
    Hajj,
    DayOfArafah,
    EidAlAdha,
    MonthStart
}

/// <summary>
/// An occasion in the Islamic calendar whose start is fixed by the Hijri calendar.
/// </summary>
/// <remarks>
/// The day of an occasion begins at sunset on the Gregorian day before it, and where the crescent
/// is sighted locally the date can differ by a day; <see cref="HolidayOptions.Adjustment"/> shifts
/// every date by at most two days to follow the observed crescent.
/// </remarks>
public sealed class Holiday
{
    internal Holiday(HolidayId id, string name, string arabicName, string description,
        HolidayCategory category, DateTime start, int days, HijriDate hijriStart, HijriMonth? month)
    {
        Id = id;
        Name = name;
        ArabicName = arabicName;
        Description = description;
        Category = category;
        // The time of day is dropped so Start, End, Covers and the ICS dates work on whole days.
        Start = start.Date;
        Days = days;
        HijriStart = hijriStart;
        Month = month;
    }

    /// <summary>
    /// Which occasion this is.
    /// </summary>
    public HolidayId Id { get; }

    /// <summary>
    /// The name in English.
    /// </summary>
    public string Name { get; }

    /// <summary>
    /// The name in Arabic.
    /// </summary>
    public string ArabicName { get; }

    /// <summary>
    /// A line of English describing the occasion.
    /// </summary>
    public string Description { get; }

    /// <summary>
    /// The kind of occasion.
    /// </summary>
    public HolidayCategory Category { get; }

    /// <summary>
    /// The first day of the holiday, its evening the day before.
    /// </summary>
    public DateTime Start { get; }

    /// <summary>
    /// The last day of the holiday.
    /// </summary>
    public DateTime End => Start.AddDays(Days - 1);

    /// <summary>
    /// The number of days the occasion lasts, for example 3 for Eid al-Fitr.
    /// </summary>
    public int Days { get; }

    /// <summary>
    /// The Hijri date of the first day.
    /// </summary>
    public HijriDate HijriStart { get; }

    /// <summary>
    /// The day before <see cref="Start"/>, at whose sunset the occasion begins.
    /// </summary>
    public DateTime EveningBefore => Start.AddDays(-1);

    /// <summary>
    /// The month whose start this is, for <see cref="HolidayId.MonthStart"/> entries; otherwise <c>null</c>.
    /// </summary>
    public HijriMonth? Month { get; }

    /// <summary>
    /// Whether this occasion falls on the given Gregorian date, from <see cref="Start"/> to <see cref="End"/>.
    /// </summary>
    public bool Covers(DateTime date) => date.Date >= Start && date.Date <= End;

    /// <summary>
    /// The day of the holiday on the given Gregorian date, from 1 on Start; zero on any other date.
    /// </summary>
    public int DayNumber(DateTime date) => Covers(date)
        ? (int)(date.Date - Start).TotalDays + 1
        : 0;

    /// <summary>
    /// A single-day occasion has the same Start and End, so only one date is shown.
    /// </summary>
    public override string ToString() => Days == 1
        ? $"{Name}: {Start:yyyy-MM-dd}"
        : $"{Name}: {Start:yyyy-MM-dd} to {End:yyyy-MM-dd}";
}

/// <summary>
/// Which holidays are returned and how their dates are computed.
/// </summary>
public sealed class HolidayOptions
{
    private readonly int _adjustment;

    /// <summary>
    /// The categories of occasion returned; by default all but the month starts.
    /// </summary>
    public HolidayCategory Categories { get; init; } = HolidayCategory.Default;

    /// <summary>
    /// The Hijri calendar the dates are computed from, Umm al-Qura by default.
    /// </summary>
    public HijriMethod Method { get; init; } = HijriMethod.UmmAlQura;

    /// <summary>
    /// A correction of the Hijri date, from −2 to +2 days, as a local authority makes
    /// when sighting the crescent.
    /// </summary>
    public int Adjustment
    {
        get => _adjustment;
        init
        {
            HijriDate.CheckAdjustment(value);
            _adjustment = value;
        }
    }

    /// <summary>
    /// True when any bit is shared, so a combined category matches if either part is selected.
    /// </summary>
    internal bool Includes(HolidayCategory category) => (Categories & category) != 0;

    /// <summary>
    /// The settings the other methods take when no <see cref="HolidayOptions"/> is given.
    /// </summary>
    public static HolidayOptions Default { get; } = new();
}

/// <summary>
/// Works out the holidays of the Islamic calendar for Gregorian years, and the reverse.
/// </summary>
public static class HolidayCalendar
{
    /// <summary>
    /// Sets the order in which holidays on the same start date are listed.
    /// </summary>
    private static readonly HolidayCategory[] CategoryOrder =
        { HolidayCategory.Eid, HolidayCategory.Ramadan, HolidayCategory.Hajj, HolidayCategory.Observance, HolidayCategory.MonthStart };

    /// <summary>
    /// The earliest Gregorian year for which <see cref="GetHolidays(int,HolidayOptions?)"/> will work.
    /// </summary>
    public const int MinYear = 623;

    /// <summary>
    /// The latest Gregorian year for which <see cref="GetHolidays(int,HolidayOptions?)"/> will work.
    /// </summary>
    public const int MaxYear = 9900;

    /// <summary>
    /// The holidays that begin in a Gregorian year, or, with <see cref="HolidayCategory.MonthStart"/>
    /// included in <see cref="HolidayOptions.Categories"/>, its month starts.
    /// </summary>
    /// <param name="year">The Gregorian year.</param>
    /// <param name="options">The categories to include and the calendar to compute the dates by.</param>
    /// <returns>All of the year's holidays, in date order.</returns>
    public static IReadOnlyList<Holiday> GetHolidays(int year, HolidayOptions? options = null)
    {
        if (year is < MinYear or > MaxYear)
        {
            throw new ArgumentOutOfRangeException(nameof(year), year, $"Years {MinYear} to {MaxYear} are supported.");
        }

        options ??= HolidayOptions.Default;

        var all = new List<Holiday>();
        // Starting one Hijri year early picks up holidays from the Hijri year before that still
        // start in this Gregorian year; a Gregorian year overlaps two or three Hijri years.
        int firstYear = HijriYearOf(new DateTime(year, 1, 1), options) - 1;
        int lastYear = HijriYearOf(new DateTime(year, 12, 31), options);
        for (int hijriYear = firstYear; hijriYear <= lastYear; hijriYear++)
        {
            // Kept only when the holiday starts in the year; one that starts in December and runs
            // into January belongs to the earlier year.
            all.AddRange(Generate(hijriYear, options).Where(h => h.Start.Year == year));
        }

        return Sort(all);
    }

    /// <summary>
    /// The holidays that begin in a Hijri year.
    /// </summary>
    public static IReadOnlyList<Holiday> GetHolidaysForHijriYear(int hijriYear, HolidayOptions? options = null)
    {
        if (hijriYear is < HijriDate.MinYear or > HijriDate.MaxYear)
        {
            throw new ArgumentOutOfRangeException(nameof(hijriYear), hijriYear, $"Hijri years {HijriDate.MinYear} to {HijriDate.MaxYear} are supported.");
        }

        return Sort(Generate(hijriYear, options ?? HolidayOptions.Default));
    }

    /// <summary>
    /// The holidays that occur, or are beginning, between the two Gregorian dates, inclusive.
    /// </summary>
    public static IReadOnlyList<Holiday> GetHolidays(DateTime from, DateTime to, HolidayOptions? options = null)
    {
        if (to < from)
        {
            throw new ArgumentException("'to' is before 'from'.", nameof(to));
        }

        options ??= HolidayOptions.Default;

        var all = new List<Holiday>();
        // One year back, because a holiday of the previous Hijri year can still be running on the
        // from date.
        int firstYear = HijriYearOf(from, options) - 1;
        int lastYear = HijriYearOf(to, options);
        for (int hijriYear = firstYear; hijriYear <= lastYear; hijriYear++)
        {
            // Overlap test: anything that ends on or after from and starts on or before to is
            // included, even if part of it is outside the range.
            all.AddRange(Generate(hijriYear, options).Where(h => h.End >= from.Date && h.Start <= to.Date));
        }

        return Sort(all);
    }

    /// <summary>
    /// The holidays that fall on the given Gregorian date.
    /// </summary>
    /// <remarks>
    /// More than one can, for example the Day of Arafah, which falls within the days of Hajj.
    /// </remarks>
    public static IReadOnlyList<Holiday> GetHolidaysOn(DateTime date, HolidayOptions? options = null)
        => GetHolidays(date.Date, date.Date, options);

    /// <summary>
    /// The holidays whose first day is the day after the given Gregorian date, and which therefore
    /// begin at sunset on it.
    /// </summary>
    public static IReadOnlyList<Holiday> GetHolidaysBeginningAtSunset(DateTime date, HolidayOptions? options = null)
    {
        DateTime next = date.Date.AddDays(1);
        // Only holidays that start the next day; one already running then is dropped.
        return GetHolidays(next, next, options).Where(h => h.Start == next).ToList();
    }

    /// <summary>
    /// The next holidays on and after the given Gregorian date, up to the given number, in date order.
    /// </summary>
    /// <param name="from">The first Gregorian date to consider.</param>
    /// <param name="count">How many holidays to return, from zero upwards.</param>
    /// <param name="options">The categories to include and the calendar to compute the dates by.</param>
    /// <returns>Up to <paramref name="count"/> holidays.</returns>
    public static IReadOnlyList<Holiday> GetUpcoming(DateTime from, int count, HolidayOptions? options = null)
    {
        if (count < 0)
        {
            throw new ArgumentOutOfRangeException(nameof(count));
        }

        options ??= HolidayOptions.Default;

        var list = new List<Holiday>();
        int first = HijriYearOf(from, options);
        // Also starts one Hijri year early for holidays already under way. Runs at least through
        // first + 1 before stopping, so a later year cannot add an earlier-starting holiday after
        // the count is reached; it stops at MaxYear however few have been found.
        for (int year = first - 1; year <= HijriDate.MaxYear; year++)
        {
            list.AddRange(Generate(year, options).Where(h => h.End >= from.Date));
            if (year >= first + 1 && list.Count >= count)
            {
                break;
            }
        }

        // Lists are only ordered once everything is gathered, since holidays from two Hijri years
        // are mixed.
        return Sort(list).Take(count).ToList();
    }

    /// <summary>
    /// The first holiday of the given kind that falls in the given Gregorian year, or <c>null</c>;
    /// for the month starts, the first of them in the year.
    /// </summary>
    public static Holiday? Find(HolidayId id, int year, HolidayOptions? options = null)
        => FindAll(id, year, options).FirstOrDefault();

    /// <summary>
    /// Every holiday of the given kind that falls in the given Gregorian year.
    /// </summary>
    /// <remarks>
    /// As the Hijri year is shorter than the Gregorian, a holiday can begin twice in one Gregorian year.
    /// </remarks>
    public static IReadOnlyList<Holiday> FindAll(HolidayId id, int year, HolidayOptions? options = null)
        => GetHolidays(year, WithAllCategories(options)).Where(h => h.Id == id).ToList();

    /// <summary>
    /// The next occurrence of the given holiday on or after the given Gregorian date.
    /// </summary>
    public static Holiday? FindNext(HolidayId id, DateTime from, HolidayOptions? options = null)
    {
        // Every category is switched on, so a holiday can be found whatever categories the caller
        // asked for; the method and adjustment are kept.
        options = WithAllCategories(options);
        int first = HijriYearOf(from, options) - 1;
        // Searches at most four Hijri years, from one before the date; each holiday is in every
        // Hijri year, so null only comes back near MaxYear.
        for (int year = first; year <= HijriDate.MaxYear && year <= first + 3; year++)
        {
            Holiday? holiday = Sort(Generate(year, options)).FirstOrDefault(h => h.Id == id && h.End >= from.Date);
            if (holiday is not null)
            {
                return holiday;
            }
        }

        return null;
    }

    private static HolidayOptions WithAllCategories(HolidayOptions? options) => new()
    {
        Method = options?.Method ?? HijriMethod.UmmAlQura,
        Adjustment = options?.Adjustment ?? 0,
        Categories = HolidayCategory.All
    };

    private static int HijriYearOf(DateTime date, HolidayOptions options)
    {
        // Years outside the Gregorian limits are clamped to the Hijri limits instead of being
        // converted, so a conversion from the edges of DateTime cannot run past the table.
        if (date.Year < MinYear)
        {
            return HijriDate.MinYear;
        }

        return date.Year > MaxYear
            ? HijriDate.MaxYear
            : HijriDate.FromDateTime(date, false, options.Method, options.Adjustment).Year;
    }

    private static IReadOnlyList<Holiday> Sort(IEnumerable<Holiday> holidays)
        => holidays.OrderBy(h => h.Start).ThenBy(h => Array.IndexOf(CategoryOrder, h.Category))
            .ThenBy(h => h.Id).ToList();

    private static List<Holiday> Generate(int hijriYear, HolidayOptions options)
    {
        var list = new List<Holiday>();
        // Years just outside the range are returned empty, so callers can go one year past either
        // end without a check.
        if (hijriYear is < HijriDate.MinYear or > HijriDate.MaxYear)
        {
            return list;
        }

        void Add(HolidayId id, string name, string arabic, string description, HolidayCategory category,
            HijriMonth month, int day, int days = 1, HijriMonth? startOf = null)
        {
            if (!options.Includes(category))
            {
                return;
            }

            // Built with the checking constructor; a day the method does not have, such as 30
            // Ramadan, throws instead of being skipped.
            var hijri = new HijriDate(hijriYear, month, day, options.Method);
            DateTime start;
            try
            {
                start = hijri.ToDateTime(options.Method, options.Adjustment);
            }
            catch (ArgumentOutOfRangeException)
            {
                // Only dates before 1 January 0001 are dropped here; other errors are not caught.
                return; // The date lies outside the range of DateTime.
            }

            list.Add(new Holiday(id, name, arabic, description, category, start, days, hijri, startOf));
        }

        Add(HolidayId.IslamicNewYear, "Islamic New Year", "رأس السنة الهجرية", "Start of the Hijri year",
            HolidayCategory.Observance, HijriMonth.Muharram, 1);
        Add(HolidayId.Ashura, "Ashura", "يوم عاشوراء", "Tenth of Muharram; a day of fasting for many, and of mourning for Shia Muslims",
            HolidayCategory.Observance, HijriMonth.Muharram, 10);
        Add(HolidayId.MawlidAnNabi, "Mawlid an-Nabi", "المولد النبوي", "Birthday of the Prophet Muhammad (many Shia Muslims observe 17 Rabi al-Awwal)",
            HolidayCategory.Observance, HijriMonth.RabiAlAwwal, 12);
        Add(HolidayId.IsraMiraj, "Isra and Mi'raj", "الإسراء والمعراج", "The Night Journey and Ascension",
            HolidayCategory.Observance, HijriMonth.Rajab, 27);
        Add(HolidayId.MidShaban, "Mid-Sha'ban", "ليلة النصف من شعبان", "Laylat al-Bara'at, the night of the 15th of Sha'ban",
            HolidayCategory.Observance, HijriMonth.Shaban, 15);

        Add(HolidayId.Ramadan, "Ramadan", "رمضان", "The month of fasting, from dawn to sunset",
            HolidayCategory.Ramadan, HijriMonth.Ramadan, 1, HijriDate.DaysInMonth(hijriYear, HijriMonth.Ramadan, options.Method));
        Add(HolidayId.LaylatAlQadr, "Laylat al-Qadr", "ليلة القدر", "Night of Power; commonly observed on the 27th night, one of the odd nights of the last ten",
            HolidayCategory.Ramadan, HijriMonth.Ramadan, 27);

        Add(HolidayId.EidAlFitr, "Eid al-Fitr", "عيد الفطر", "Festival of Breaking the Fast, at the end of Ramadan",
            HolidayCategory.Eid, HijriMonth.Shawwal, 1, 3);

        Add(HolidayId.Hajj, "Hajj", "الحج", "The days of the pilgrimage",
            HolidayCategory.Hajj, HijriMonth.DhuAlHijjah, 8, 5);
        Add(HolidayId.DayOfArafah, "Day of Arafah", "يوم عرفة", "The day of standing at Arafah; a day of fasting for those not on Hajj",
            HolidayCategory.Hajj, HijriMonth.DhuAlHijjah, 9);

        Add(HolidayId.EidAlAdha, "Eid al-Adha", "عيد الأضحى", "Festival of Sacrifice",
            HolidayCategory.Eid, HijriMonth.DhuAlHijjah, 10, 4);

        // Muharram, Ramadan and Shawwal already have holidays on their first day, so they get no
        // separate month-start entry.
        for (int month = 2; month <= 12; month++)
        {
            HijriMonth m = (HijriMonth)month;
            if (m is not HijriMonth.Ramadan and not HijriMonth.Shawwal)
            {
                Add(HolidayId.MonthStart, "Start of " + HijriDate.GetMonthName(m), "غرة " + HijriDate.GetArabicMonthName(m),
                    "New month", HolidayCategory.MonthStart, m, 1, startOf: m);
            }
        }

        return list;
    }
}
