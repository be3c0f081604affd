/*
 * Checks the holiday library's queries against dates traced by hand: a Gregorian or Hijri year's
 * list, a date range, one day, the evening before a holiday, the coming holidays and the searches
 * for one holiday. Each assertion ties a query to a known date, such as Eid al-Fitr 1447 on 20
 * March 2026. Default options leave month starts out, and the searches look past the category
 * filter.
 */
using IslamicHolidays;

namespace IslamicHolidays.Tests;

/// <summary>
/// A year's holidays, those of a range or a day, the coming ones and the searches.
/// </summary>
public class HolidayCalendarTests
{
    [Fact]
    public void YearsHolidaysInDateOrder()
    {
        IReadOnlyList<Holiday> year = HolidayCalendar.GetHolidays(2026);
        Holiday eid = Assert.Single(year, h => h.Id == HolidayId.EidAlFitr);
        // End is the last day itself, not the day after: a start of 20 March over 3 days gives 20
        // + 3 − 1 = 22 March.
        Assert.Equal((new DateTime(2026, 3, 20), 3, new DateTime(2026, 3, 22)), (eid.Start, eid.Days, eid.End));
        Assert.Equal(new DateTime(2026, 2, 18), year.Single(h => h.Id == HolidayId.Ramadan).Start);
        // The list must already be sorted by start date, so sorting it again changes nothing.
        Assert.Equal(year.OrderBy(h => h.Start).Select(h => h.Start), year.Select(h => h.Start));
        Assert.DoesNotContain(year, h => h.Id == HolidayId.MonthStart);

        // With every category on, the Hijri year opens with its new year, every entry starts
        // inside 1447 AH, and nine entries are month starts.
        IReadOnlyList<Holiday> hijriYear = HolidayCalendar.GetHolidaysForHijriYear(1447, new HolidayOptions { Categories = HolidayCategory.All });
        Assert.Equal(HolidayId.IslamicNewYear, hijriYear[0].Id);
        Assert.All(hijriYear, h => Assert.Equal(1447, h.HijriStart.Year));
        Assert.Equal(9, hijriYear.Count(h => h.Id == HolidayId.MonthStart));
    }

    [Fact]
    public void RangeDayAndSunset()
    {
        // Eid began on 20 March, before the range opens, yet it is returned because it still runs
        // on 21 March, its day 21 − 20 + 1 = 2.
        Holiday running = Assert.Single(HolidayCalendar.GetHolidays(new DateTime(2026, 3, 21), new DateTime(2026, 4, 1)));
        Assert.Equal((HolidayId.EidAlFitr, 2), (running.Id, running.DayNumber(new DateTime(2026, 3, 21))));
        // Two holidays overlap on 26 May 2026, and Hajj is expected before the Day of Arafah.
        Assert.Equal(new[] { HolidayId.Hajj, HolidayId.DayOfArafah }, HolidayCalendar.GetHolidaysOn(new DateTime(2026, 5, 26)).Select(h => h.Id).ToArray());
        // The evening of 19 March begins Eid, whose first day is the 20th; the evening of the 20th
        // begins nothing, because Eid's second day does not count as a beginning.
        Assert.Equal(HolidayId.EidAlFitr, Assert.Single(HolidayCalendar.GetHolidaysBeginningAtSunset(new DateTime(2026, 3, 19))).Id);
        Assert.Empty(HolidayCalendar.GetHolidaysBeginningAtSunset(new DateTime(2026, 3, 20)));
        Assert.Throws<ArgumentException>(() => HolidayCalendar.GetHolidays(new DateTime(2026, 3, 2), new DateTime(2026, 3, 1)));
    }

    [Fact]
    public void UpcomingStartsWithTheRunningOne()
    {
        // Eid still runs on 21 March, so it leads the list ahead of holidays not yet begun.
        Assert.Equal(new[] { HolidayId.EidAlFitr, HolidayId.Hajj, HolidayId.DayOfArafah },
            HolidayCalendar.GetUpcoming(new DateTime(2026, 3, 21), 3).Select(h => h.Id).ToArray());
        var eidOnly = new HolidayOptions { Categories = HolidayCategory.Eid };
        // With only Eid ticked, the four results are Eid al-Fitr and Eid al-Adha of 2026, then of
        // 2027.
        Assert.Equal(new[] { 2026, 2026, 2027, 2027 }, HolidayCalendar.GetUpcoming(new DateTime(2026, 1, 1), 4, eidOnly).Select(h => h.Start.Year));
        Assert.Empty(HolidayCalendar.GetUpcoming(new DateTime(2026, 1, 1), 5, new HolidayOptions { Categories = HolidayCategory.None }));
    }

    [Fact]
    public void FindSearchesEveryCategory()
    {
        var eidOnly = new HolidayOptions { Categories = HolidayCategory.Eid };
        Assert.Equal(new DateTime(2026, 5, 27), HolidayCalendar.Find(HolidayId.EidAlAdha, 2026)!.Start);
        // Find returns a month start although the options allow only Eid; Shaban's start is the
        // first one found in 2026.
        Assert.Equal(HijriMonth.Shaban, HolidayCalendar.Find(HolidayId.MonthStart, 2026, eidOnly)!.Month);
        // A Hijri year is shorter than a Gregorian one, so Eid al-Fitr begins twice in 2033.
        Assert.Equal(new[] { new DateTime(2033, 1, 2), new DateTime(2033, 12, 23) }, HolidayCalendar.FindAll(HolidayId.EidAlFitr, 2033).Select(h => h.Start));
        // Eid al-Fitr 2026 ended on 22 March, so a search from the 23rd moves on to 2027.
        Assert.Equal(new DateTime(2027, 3, 9), HolidayCalendar.FindNext(HolidayId.EidAlFitr, new DateTime(2026, 3, 23))!.Start);
        // Ramadan began on 18 February and still runs on 1 March, so FindNext returns that Ramadan
        // rather than next year's.
        Assert.Equal(new DateTime(2026, 2, 18), HolidayCalendar.FindNext(HolidayId.Ramadan, new DateTime(2026, 3, 1), eidOnly)!.Start);
    }

    [Fact]
    public void HolidayCrossingTheYearsEndBelongsToItsFirstYear()
    {
        // Ramadan 1452 runs from 26 December 2030 into January 2031.
        Holiday ramadan = HolidayCalendar.GetHolidays(2030).Single(h => h.Id == HolidayId.Ramadan && h.Start.Month == 12);
        // From 26 December, 29 days end on 26 + 28 = 23 January.
        Assert.Equal(new DateTime(2031, 1, 23), ramadan.End);
        Assert.DoesNotContain(HolidayCalendar.GetHolidays(2031), h => h.Start == ramadan.Start);
        Holiday onNewYear = Assert.Single(HolidayCalendar.GetHolidaysOn(new DateTime(2031, 1, 1)));
        // 1 January is its seventh day: six days from 26 to 31 December, then one more.
        Assert.Equal((ramadan.Start, 7), (onNewYear.Start, onNewYear.DayNumber(new DateTime(2031, 1, 1))));
    }

    [Fact]
    public void YearsOutsideTheRangeAreRefused()
    {
        // Years outside MinYear to MaxYear are refused, while both bounds still give holidays.
        Assert.Throws<ArgumentOutOfRangeException>(() => HolidayCalendar.GetHolidays(HolidayCalendar.MaxYear + 1));
        Assert.Throws<ArgumentOutOfRangeException>(() => HolidayCalendar.GetHolidaysForHijriYear(0));
        Assert.NotEmpty(HolidayCalendar.GetHolidays(HolidayCalendar.MinYear));
        Assert.NotEmpty(HolidayCalendar.GetHolidays(HolidayCalendar.MaxYear));
    }
}
