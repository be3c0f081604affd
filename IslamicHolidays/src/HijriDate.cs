using System;
using IslamicHolidays.Internal;

namespace IslamicHolidays;

/// <summary>
/// The calendar the Hijri dates are computed by.
/// </summary>
public enum HijriMethod
{
    /// <summary>
    /// The calendar the authorities of Saudi Arabia publish for official purposes, usually
    /// called the Umm al-Qura calendar. For Hajj, Islamic holidays and official business
    /// in Saudi Arabia and much of the Arabian Peninsula, and the one this library follows.
    /// </summary>
    /// <remarks>
    /// It is a fixed table compiled from a projection of the crescent's
    /// visibility at Mecca, and it can differ from the new moon actually observed there.
    /// The table runs from 1318 AH to 1500 AH; for earlier and later years the library uses
    /// the arithmetic calendar, with the dates shifted onto the published table.
    /// </remarks>
    UmmAlQura,

    /// <summary>
    /// The arithmetic (tabular) Islamic calendar. Eleven years in every 30 are leap years,
    /// and the months alternate between 30 and 29 days wherever the leap day has not been
    /// added: 354 days an ordinary year, 355 a leap year.
    /// </summary>
    Tabular
}

/// <summary>
/// The twelve months of the Hijri calendar.
/// </summary>
public enum HijriMonth
{
    Muharram = 1,
    Safar = 2,
    RabiAlAwwal = 3,
    RabiAlThani = 4,
    JumadaAlUla = 5,
    JumadaAlAkhirah = 6,
    Rajab = 7,
    Shaban = 8,
    Ramadan = 9,
    Shawwal = 10,
    DhuAlQadah = 11,
    DhuAlHijjah = 12
}

/// <summary>
/// A date in the Hijri (Islamic) calendar.
/// </summary>
/// <remarks>
/// <para>
/// <see cref="HijriDate.Day"/> is the day of the month, from 1 to <see cref="DaysInMonth(int,HijriMonth,HijriMethod)"/>.
/// In some months the 29th is the last day.
/// </para>
/// <para>
/// The length of a month is found from the Umm al-Qura table, or from the arithmetic rule in the
/// years the table does not cover. A date observed in a given locality can therefore be a day out,
/// as a crescent seen there need not be the one that begins a month at Mecca.
/// </para>
/// </remarks>
public readonly struct HijriDate : IEquatable<HijriDate>, IComparable<HijriDate>, IComparable
{
    /// <summary>
    /// Index 0 is empty so a HijriMonth value, 1 to 12, indexes its name directly; an out-of-range
    /// month throws IndexOutOfRangeException.
    /// </summary>
    private static readonly string[] EnglishNames =
    {
        "", "Muharram", "Safar", "Rabi al-Awwal", "Rabi al-Thani", "Jumada al-Ula",
        "Jumada al-Akhirah", "Rajab", "Sha'ban", "Ramadan", "Shawwal", "Dhu al-Qadah", "Dhu al-Hijjah"
    };

    /// <summary>
    /// Laid out like EnglishNames, so one month value indexes both arrays.
    /// </summary>
    private static readonly string[] ArabicNames =
    {
        "", "محرم", "صفر", "ربيع الأول", "ربيع الآخر", "جمادى الأولى", "جمادى الآخرة",
        "رجب", "شعبان", "رمضان", "شوال", "ذو القعدة", "ذو الحجة"
    };

    /// <summary>
    /// The earliest supported year of the Hijri calendar.
    /// </summary>
    public const int MinYear = 1;

    /// <summary>
    /// The latest supported year of the Hijri calendar.
    /// </summary>
    public const int MaxYear = 9600;

    /// <summary>
    /// Initialises a new instance from its year, month and day.
    /// </summary>
    /// <param name="year">The Hijri year.</param>
    /// <param name="month">The month, 1 to 12.</param>
    /// <param name="day">The day of the month; from 1 to <see cref="DaysInMonth(int,HijriMonth,HijriMethod)"/>.</param>
    /// <param name="method">The calendar the month lengths are taken from.</param>
    public HijriDate(int year, HijriMonth month, int day, HijriMethod method = HijriMethod.UmmAlQura)
    {
        // The year is checked before the month length is looked up, because the engine does not
        // range-check the year itself.
        CheckYear(year);
        if ((int)month is < 1 or > 12)
        {
            throw new ArgumentOutOfRangeException(nameof(month), month, "Months are 1 to 12.");
        }

        // Lengths come from the chosen method, so 30 Ramadan can be valid under Umm al-Qura and
        // throw under Tabular in the same year, or the other way round.
        int length = HijriEngine.DaysInMonth(year, (int)month, method);
        if (day < 1 || day > length)
        {
            throw new ArgumentOutOfRangeException(nameof(day), day, $"{GetMonthName(month)} {year} has {length} days.");
        }

        Year = year;
        Month = month;
        Day = day;
    }

    /// <summary>
    /// Skips every check; only callers whose year, month and day came from the engine's own
    /// conversion should use it. The bool only tells this overload apart from the public one.
    /// </summary>
    private HijriDate(int year, int month, int day, bool trusted)
    {
        Year = year;
        Month = (HijriMonth)month;
        Day = day;
    }

    /// <summary>
    /// The Hijri year. For example, 1447 AH.
    /// </summary>
    public int Year { get; }

    /// <summary>
    /// The month, from <see cref="HijriMonth.Muharram"/> (1) to <see cref="HijriMonth.DhuAlHijjah"/> (12).
    /// </summary>
    public HijriMonth Month { get; }

    /// <summary>
    /// The day of the month, from 1 to <see cref="DaysInMonth(int,HijriMonth,HijriMethod)"/>.
    /// </summary>
    public int Day { get; }

    /// <summary>
    /// The English name of <see cref="Month"/>.
    /// </summary>
    public string MonthName => GetMonthName(Month);

    /// <summary>
    /// The Arabic name of <see cref="Month"/>.
    /// </summary>
    public string ArabicMonthName => GetArabicMonthName(Month);

    /// <summary>
    /// The Hijri date of this computer's current local date.
    /// </summary>
    /// <remarks>
    /// This is the date before sunset; the Hijri day that begins at sunset is not taken into account.
    /// </remarks>
    public static HijriDate Today => FromDateTime(DateTime.Today);

    /// <summary>
    /// The Hijri date of the given day, before or after sunset, by the given calendar.
    /// </summary>
    /// <param name="date">The Gregorian date. Only its day matters; the time of day is ignored.</param>
    /// <param name="afterSunset">
    /// When <c>true</c> the date after sunset, which begins the next day in the Islamic calendar, is used.
    /// </param>
    /// <param name="method">The calendar to use.</param>
    /// <param name="adjustment">The observation adjustment, from −2 to +2 days. See <see cref="HolidayOptions.Adjustment"/>.</param>
    public static HijriDate FromDateTime(DateTime date, bool afterSunset = false,
        HijriMethod method = HijriMethod.UmmAlQura, int adjustment = 0)
    {
        CheckAdjustment(adjustment);
        // Sunset moves the date one Hijri day on and the adjustment moves it further; an
        // adjustment of +1 turns the 29th into the 30th, or into the 1st of the next month.
        long fixedDate = HijriEngine.ToFixed(date) + (afterSunset ? 1 : 0) + adjustment;
        HijriEngine.FromFixed(fixedDate, method, out int year, out int month, out int day);
        // Only the year can leave the supported range here; month and day from the engine are
        // always valid.
        if (year is < MinYear or > MaxYear)
        {
            throw new ArgumentOutOfRangeException(nameof(date), date, $"Dates from Hijri year {MinYear} to {MaxYear} are supported.");
        }

        return new HijriDate(year, month, day, true);
    }

    /// <summary>
    /// The Gregorian date this Hijri date falls on in the given calendar.
    /// </summary>
    /// <param name="method">The calendar to use.</param>
    /// <param name="adjustment">The observation adjustment, from −2 to +2 days. See <see cref="HolidayOptions.Adjustment"/>.</param>
    public DateTime ToDateTime(HijriMethod method = HijriMethod.UmmAlQura, int adjustment = 0)
    {
        CheckYear(Year);
        CheckAdjustment(adjustment);
        // The adjustment is subtracted, the opposite of FromDateTime, so converting a date there
        // and back with the same adjustment gives the day it started from.
        long fixedDate = HijriEngine.ToFixed(Year, (int)Month, Day, method) - adjustment;
        // Fixed day 1 is 1 January 0001, so anything below it cannot become a DateTime.
        if (fixedDate < 1)
        {
            throw new ArgumentOutOfRangeException(nameof(Year), "The date is before 1 January 0001.");
        }

        return HijriEngine.FromFixedToDateTime(fixedDate);
    }

    /// <summary>
    /// The number of days in the given month and year, 29 or 30.
    /// </summary>
    /// <param name="year">The Hijri year.</param>
    /// <param name="month">The month.</param>
    /// <param name="method">The calendar; years outside the Umm al-Qura table use the arithmetic calendar.</param>
    public static int DaysInMonth(int year, HijriMonth month, HijriMethod method = HijriMethod.UmmAlQura)
    {
        CheckYear(year);
        return HijriEngine.DaysInMonth(year, (int)month, method);
    }

    /// <summary>
    /// The number of days in a Hijri year.
    /// </summary>
    public static int DaysInYear(int year, HijriMethod method = HijriMethod.UmmAlQura)
    {
        // Adds up the twelve month lengths, which gives 354 or 355; the year is checked month by
        // month through DaysInMonth.
        int days = 0;
        for (int month = 1; month <= 12; month++)
        {
            days += DaysInMonth(year, (HijriMonth)month, method);
        }

        return days;
    }

    /// <summary>
    /// Whether a year is a leap year in the arithmetic Hijri calendar, in which eleven years in
    /// every 30 have an extra day in the 12th month.
    /// </summary>
    public static bool IsTabularLeapYear(int year) => HijriEngine.IsTabularLeapYear(year);

    /// <summary>
    /// Whether a Hijri year lies within the Umm al-Qura table, from 1318 to 1500 AH, and is
    /// therefore governed by it.
    /// </summary>
    public static bool IsInUmmAlQuraTable(int year) => year is >= HijriEngine.UmmAlQuraFirstYear and <= HijriEngine.UmmAlQuraLastYear;

    /// <summary>
    /// The English name of a month.
    /// </summary>
    public static string GetMonthName(HijriMonth month) => EnglishNames[(int)month];

    /// <summary>
    /// The Arabic name of a month.
    /// </summary>
    public static string GetArabicMonthName(HijriMonth month) => ArabicNames[(int)month];

    /// <summary>
    /// For example, "1 Ramadan 1447 AH".
    /// </summary>
    public override string ToString() => $"{Day} {MonthName} {Year} AH";

    /// <summary>
    /// A date in Arabic, with Arabic numerals, for example "١ رمضان ١٤٤٧ هـ".
    /// </summary>
    public string ToArabicString() => $"{ArabicNumerals.Format(Day)} {ArabicMonthName} {ArabicNumerals.Format(Year)} هـ";

    /// <summary>
    /// Deconstructs the date into its year, month and day.
    /// </summary>
    public void Deconstruct(out int year, out HijriMonth month, out int day)
    {
        year = Year;
        month = Month;
        day = Day;
    }

    /// <inheritdoc/>
    public bool Equals(HijriDate other) => Year == other.Year && Month == other.Month && Day == other.Day;

    /// <inheritdoc/>
    public override bool Equals(object? obj) => obj is HijriDate other && Equals(other);

    /// <inheritdoc/>
    public override int GetHashCode() => (Year * 16 + (int)Month) * 32 + Day;

    /// <inheritdoc/>
    public int CompareTo(HijriDate other)
    {
        int comparison = Year.CompareTo(other.Year);
        if (comparison != 0)
        {
            return comparison;
        }

        // Compares the enum's underlying value, which is the month's order in the year.
        comparison = Month.CompareTo(other.Month);
        return comparison != 0 ? comparison : Day.CompareTo(other.Day);
    }

    /// <inheritdoc/>
    int IComparable.CompareTo(object? obj) => obj is HijriDate other
        ? CompareTo(other)
        : throw new ArgumentException("Not a HijriDate.", nameof(obj));

    public static bool operator ==(HijriDate a, HijriDate b) => a.Equals(b);
    public static bool operator !=(HijriDate a, HijriDate b) => !a.Equals(b);
    public static bool operator <(HijriDate a, HijriDate b) => a.CompareTo(b) < 0;
    public static bool operator >(HijriDate a, HijriDate b) => a.CompareTo(b) > 0;
    public static bool operator <=(HijriDate a, HijriDate b) => a.CompareTo(b) <= 0;
    public static bool operator >=(HijriDate a, HijriDate b) => a.CompareTo(b) >= 0;

    private static void CheckYear(int year)
    {
        if (year is < MinYear or > MaxYear)
        {
            throw new ArgumentOutOfRangeException(nameof(year), year, $"Hijri years {MinYear} to {MaxYear} are supported.");
        }
    }

    internal static void CheckAdjustment(int adjustment)
    {
        // Two days either way is as far as a local sighting is allowed to move a date.
        if (adjustment is < -2 or > 2)
        {
            throw new ArgumentOutOfRangeException(nameof(adjustment), adjustment,
                "The adjustment is −2 to +2 days.");
        }
    }
}
