/*
 * Exercises HijriDate in both directions under the Umm al-Qura table and the tabular method, with
 * the sunset and adjustment options, and checks month lengths, names, formatting and ordering. The
 * table edges are tested against the arithmetic dates either side. The tabular method is compared
 * with .NET's HijriCalendar on sampled days, and out-of-range adjustments, days, months and years
 * must throw.
 */
using System.Globalization;
using IslamicHolidays;

namespace IslamicHolidays.Tests;

/// <summary>
/// The conversions both ways, the calendar's facts and the rules they rest on.
/// </summary>
public class HijriDateTests
{
    [Fact]
    public void GregorianToHijriFollowsSunsetMethodAndAdjustment()
    {
        var eid = new HijriDate(1447, HijriMonth.Shawwal, 1);
        // 20 March 2026 is 1 Shawwal 1447 even at 15:30, and the evening of 19 March counts as
        // that day once afterSunset is set.
        Assert.Equal(eid, HijriDate.FromDateTime(new DateTime(2026, 3, 20, 15, 30, 0)));
        Assert.Equal(eid, HijriDate.FromDateTime(new DateTime(2026, 3, 19), afterSunset: true));
        // Ramadan 1447 has 30 days in the table, so a day's delay gives its 30th.
        Assert.Equal(new HijriDate(1447, HijriMonth.Ramadan, 30), HijriDate.FromDateTime(new DateTime(2026, 3, 20), adjustment: -1));
        Assert.Equal(HijriDate.FromDateTime(DateTime.Today), HijriDate.Today);
    }

    [Fact]
    public void HijriToGregorianTakesMethodAndAdjustment()
    {
        // By default 1 Ramadan 1447 is 18 February 2026; an adjustment of +1 puts it a day
        // earlier, on 17 February.
        Assert.Equal(new DateTime(2026, 2, 18), new HijriDate(1447, HijriMonth.Ramadan, 1).ToDateTime());
        Assert.Equal(new DateTime(2026, 2, 17), new HijriDate(1447, HijriMonth.Ramadan, 1).ToDateTime(HijriMethod.UmmAlQura, 1));
        var tabular = new HijriDate(1447, HijriMonth.Ramadan, 1, HijriMethod.Tabular);
        // The tabular date converted to Gregorian and back must return unchanged.
        Assert.Equal(tabular, HijriDate.FromDateTime(tabular.ToDateTime(HijriMethod.Tabular), false, HijriMethod.Tabular));
    }

    [Fact]
    public void CalendarFactsNamesAndOrder()
    {
        var date = new HijriDate(1447, HijriMonth.Ramadan, 1);
        Assert.Equal(30, HijriDate.DaysInMonth(1447, HijriMonth.Ramadan));
        Assert.Equal(29, HijriDate.DaysInMonth(1447, HijriMonth.Shawwal));
        // 355 days marks a tabular leap year: 1447 is year 7 of its 30-year cycle, since (1447 -
        // 1) % 30 + 1 = 7.
        Assert.Equal(355, HijriDate.DaysInYear(1447, HijriMethod.Tabular));
        Assert.True(HijriDate.IsInUmmAlQuraTable(1318) && HijriDate.IsInUmmAlQuraTable(1500));
        Assert.False(HijriDate.IsInUmmAlQuraTable(1317) || HijriDate.IsInUmmAlQuraTable(1501));
        Assert.Equal("Sha'ban", HijriDate.GetMonthName(HijriMonth.Shaban));
        Assert.Equal("شوال", HijriDate.GetArabicMonthName(HijriMonth.Shawwal));
        Assert.Equal("1 Ramadan 1447 AH", date.ToString());
        Assert.Equal("١ رمضان ١٤٤٧ هـ", date.ToArabicString());
        Assert.True(date == new HijriDate(1447, HijriMonth.Ramadan, 1) && date.GetHashCode() == new HijriDate(1447, HijriMonth.Ramadan, 1).GetHashCode());
        Assert.True(date < new HijriDate(1447, HijriMonth.Ramadan, 2) && date > new HijriDate(1446, HijriMonth.DhuAlHijjah, 29));
        // Dates order by year, then month, then day, so 1 Shawwal is after 30 Ramadan though its
        // day number is smaller.
        Assert.True(new HijriDate(1447, HijriMonth.Shawwal, 1) > new HijriDate(1447, HijriMonth.Ramadan, 30));
    }

    [Fact]
    public void ArabicNumeralsKeepTheSign()
    {
        Assert.Equal("-١٩٠٧", ArabicNumerals.Format(-1907));
    }

    [Fact]
    public void TableEdgesJoinTheShiftedArithmeticDates()
    {
        // The table's first and last days, and the arithmetic days either side of them.
        Assert.Equal(new HijriDate(1318, HijriMonth.Muharram, 1), HijriDate.FromDateTime(new DateTime(1900, 4, 30)));
        // These are consecutive Gregorian days: 29 and 30 April 1900 straddle the table's start,
        // and 16 and 17 November 2077 straddle its end.
        Assert.Equal(new HijriDate(1317, HijriMonth.DhuAlHijjah, 29), HijriDate.FromDateTime(new DateTime(1900, 4, 29)));
        Assert.Equal(new HijriDate(1500, HijriMonth.DhuAlHijjah, 30), HijriDate.FromDateTime(new DateTime(2077, 11, 16)));
        Assert.Equal(new HijriDate(1501, HijriMonth.Muharram, 1), HijriDate.FromDateTime(new DateTime(2077, 11, 17)));
        Assert.Equal(new DateTime(1900, 4, 29), new HijriDate(1317, HijriMonth.DhuAlHijjah, 29).ToDateTime());
        // Converting the arithmetic dates back gives the same Gregorian days, so no day is lost or
        // doubled at either edge.
        Assert.Equal(new DateTime(2077, 11, 17), new HijriDate(1501, HijriMonth.Muharram, 1).ToDateTime());
        // Outside the table the month lengths are the arithmetic ones: 1317 is no leap year.
        Assert.Equal(29, HijriDate.DaysInMonth(1317, HijriMonth.DhuAlHijjah));
    }

    [Fact]
    public void TabularCalendarFollowsTheThirtyYearCycle()
    {
        int[] leapYears = { 2, 5, 7, 10, 13, 16, 18, 21, 24, 26, 29 };
        for (int year = 1; year <= 60; year++)
        {
            // Year 31 maps to cycle year 1 and is common; year 37 maps to 7 and is leap.
            Assert.Equal(Array.IndexOf(leapYears, (year - 1) % 30 + 1) >= 0, HijriDate.IsTabularLeapYear(year));
        }

        // .NET's HijriCalendar has the same cycle but counts from the Thursday epoch, one day
        // before the Friday one, so its date of the day before must match on every day.
        var reference = new HijriCalendar();
        // Steps of 997 days sample some 3,370 days from the year 700 up to 9900.
        for (var day = new DateTime(700, 1, 1); day.Year < 9900; day = day.AddDays(997))
        {
            HijriDate date = HijriDate.FromDateTime(day, false, HijriMethod.Tabular);
            DateTime before = day.AddDays(-1);
            Assert.Equal((reference.GetYear(before), reference.GetMonth(before), reference.GetDayOfMonth(before)), (date.Year, (int)date.Month, date.Day));
            Assert.Equal(day, date.ToDateTime(HijriMethod.Tabular));
        }
    }

    [Fact]
    public void AdjustmentIsTwoDaysAtMost()
    {
        // Unadjusted, 19 March 2026 is 30 Ramadan, so +2 gives 2 Shawwal.
        Assert.Equal(new HijriDate(1447, HijriMonth.Shawwal, 2), HijriDate.FromDateTime(new DateTime(2026, 3, 19), adjustment: 2));
        // Three days either way is refused by both conversions and by the HolidayOptions setter.
        Assert.Throws<ArgumentOutOfRangeException>(() => HijriDate.FromDateTime(new DateTime(2026, 3, 19), adjustment: 3));
        Assert.Throws<ArgumentOutOfRangeException>(() => new HijriDate(1447, HijriMonth.Ramadan, 1).ToDateTime(HijriMethod.UmmAlQura, -3));
        Assert.Throws<ArgumentOutOfRangeException>(() => new HolidayOptions { Adjustment = -3 });
    }

    [Fact]
    public void DatesTheCalendarLacksAreRefused()
    {
        // Dhu al-Hijjah 1447 has 29 days in the table and 30 in the arithmetic leap year; Safar
        // always has 29 in the arithmetic calendar.
        Assert.Throws<ArgumentOutOfRangeException>(() => new HijriDate(1447, HijriMonth.DhuAlHijjah, 30));
        // The tabular year 1447 is leap, so its Dhu al-Hijjah 30 is accepted.
        Assert.Equal(30, new HijriDate(1447, HijriMonth.DhuAlHijjah, 30, HijriMethod.Tabular).Day);
        Assert.Throws<ArgumentOutOfRangeException>(() => new HijriDate(1447, HijriMonth.Safar, 30, HijriMethod.Tabular));
        // Day 0, month 13, the year after MaxYear and a day in 9990 are each refused.
        Assert.Throws<ArgumentOutOfRangeException>(() => new HijriDate(1447, HijriMonth.Safar, 0));
        Assert.Throws<ArgumentOutOfRangeException>(() => new HijriDate(1447, (HijriMonth)13, 1));
        Assert.Throws<ArgumentOutOfRangeException>(() => new HijriDate(HijriDate.MaxYear + 1, HijriMonth.Muharram, 1));
        Assert.Throws<ArgumentOutOfRangeException>(() => HijriDate.FromDateTime(new DateTime(9990, 1, 1)));
    }
}
