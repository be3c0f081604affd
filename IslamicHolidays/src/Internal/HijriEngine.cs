using System;
using System.Globalization;

namespace IslamicHolidays.Internal;

/// <summary>
/// The Hijri calendar in its two forms: the arithmetic one, and the Umm al-Qura one: a table
/// from 1318 AH to 1500 AH, with the arithmetic calendar either side of it, its dates shifted
/// to join the published table.
/// </summary>
internal static class HijriEngine
{
    /// <summary>
    /// The fixed day number of 1 Muharram 1 AH in the arithmetic calendar; fixed days are
    /// counted with 1 January 0001 as day 1.
    /// </summary>
    private const long Epoch = 227015;

    /// <summary>
    /// Must match the range UmAlQuraCalendar supports, since years in it are passed straight to
    /// that class.
    /// </summary>
    public const int UmmAlQuraFirstYear = 1318;
    public const int UmmAlQuraLastYear = 1500;

    private static readonly UmAlQuraCalendar UmmAlQura = new();
    /// <summary>
    /// The fixed days of the first and last dates UmAlQuraCalendar supports; outside these the
    /// arithmetic calendar with a shift is used.
    /// </summary>
    private static readonly Lazy<long> UqFirstDay = new(() => ToFixed(UmmAlQura.MinSupportedDateTime));
    private static readonly Lazy<long> UqLastDay = new(() => ToFixed(UmmAlQura.MaxSupportedDateTime));

    /// <summary>
    /// The days added to an arithmetic date before 1318 AH, and after 1500 AH,
    /// to join the arithmetic date to the published table.
    /// </summary>
    private static readonly Lazy<long> ShiftBefore = new(() => UqFirstDay.Value - TabularToFixed(UmmAlQuraFirstYear, 1, 1));
    /// <summary>
    /// Compares 1501 with the day after the table ends, so the arithmetic years carry on from the
    /// last day of the table with no gap or overlap.
    /// </summary>
    private static readonly Lazy<long> ShiftAfter = new(() => UqLastDay.Value + 1 - TabularToFixed(UmmAlQuraLastYear + 1, 1, 1));

    /// <summary>
    /// In any 30 years there are 11 leap years.
    /// </summary>
    public static bool IsTabularLeapYear(int year) => Mod(14 + 11 * (long)year, 30) < 11;

    /// <summary>
    /// The fixed day number of a date in the arithmetic calendar.
    /// </summary>
    private static long TabularToFixed(int year, int month, int day) =>
        Epoch - 1 + (year - 1) * 354L + FloorDiv(3L + 11L * year, 30) + 29L * (month - 1) + month / 2 + day;

    private static void TabularFromFixed(long date, out int year, out int month, out int day)
    {
        // 10631 is the number of days in a 30-year cycle; the 10646 offset makes the floor land on
        // the right year without a correction.
        year = (int)FloorDiv(30L * (date - Epoch) + 10646, 10631);
        long dayOfYear = date - TabularToFixed(year, 1, 1);
        // Gives the month from the day of the year; the 12th month of a leap year holds 30 days.
        month = (int)FloorDiv(11L * dayOfYear + 330, 325);
        day = (int)(date - TabularToFixed(year, month, 1)) + 1;
    }

    /// <summary>
    /// Odd months have 30 days; Dhu al-Hijjah has 30 only in a leap year.
    /// </summary>
    private static int TabularDaysInMonth(int year, int month) => month % 2 == 1 || month == 12 && IsTabularLeapYear(year)
        ? 30
        : 29;

    private static bool InTable(int year) => year is >= UmmAlQuraFirstYear and <= UmmAlQuraLastYear;

    public static long ToFixed(int year, int month, int day, HijriMethod method)
    {
        if (method is HijriMethod.Tabular)
        {
            return TabularToFixed(year, month, day);
        }

        if (InTable(year))
        {
            // UmAlQuraCalendar throws if the day is past the table's month length, so the
            // constructor's check has to use the same lengths.
            return ToFixed(UmmAlQura.ToDateTime(year, month, day, 0, 0, 0, 0));
        }

        return TabularToFixed(year, month, day) + (year < UmmAlQuraFirstYear ? ShiftBefore.Value : ShiftAfter.Value);
    }

    public static void FromFixed(long date, HijriMethod method, out int year, out int month, out int day)
    {
        if (method is HijriMethod.Tabular)
        {
            TabularFromFixed(date, out year, out month, out day);
            return;
        }

        // Outside the table the shift is removed to get back to an arithmetic date, the reverse of
        // the ToFixed step.
        if (date < UqFirstDay.Value)
        {
            TabularFromFixed(date - ShiftBefore.Value, out year, out month, out day);
            return;
        }

        if (date > UqLastDay.Value)
        {
            TabularFromFixed(date - ShiftAfter.Value, out year, out month, out day);
            return;
        }

        // Within the span the table covers.
        DateTime g = FromFixedToDateTime(date);
        year = UmmAlQura.GetYear(g);
        month = UmmAlQura.GetMonth(g);
        day = UmmAlQura.GetDayOfMonth(g);
    }

    public static int DaysInMonth(int year, int month, HijriMethod method)
    {
        if (method is not HijriMethod.UmmAlQura || !InTable(year))
        {
            return TabularDaysInMonth(year, month);
        }

        return UmmAlQura.GetDaysInMonth(year, month);
    }

    /// <summary>
    /// Counts whole days since 1 January 0001, which is day 1; Kind and time of day are ignored.
    /// </summary>
    public static long ToFixed(DateTime date) => date.Date.Ticks / TimeSpan.TicksPerDay + 1;

    public static DateTime FromFixedToDateTime(long date) => new((date - 1) * TimeSpan.TicksPerDay);

    private static long Mod(long a, long b)
    {
        long result = a % b;
        // Result is always 0 to b − 1, including for negative years.
        return result < 0 ? result + b : result;
    }

    private static long FloorDiv(long a, long b)
    {
        long quotient = a / b;
        // Rounds toward negative infinity, which C#'s truncating division does not; −1 / 30 gives
        // −1, not 0.
        return a % b != 0 && (a < 0) != (b < 0) ? quotient - 1 : quotient;
    }
}
