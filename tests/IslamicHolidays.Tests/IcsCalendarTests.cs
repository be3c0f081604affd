/*
 * Checks the iCalendar text built for holidays: a whole calendar from Create, the same content
 * written to a file by Save or to a TextWriter by Write, and the RFC 5545 rules for escaping text
 * and folding lines at 75 bytes. Two exports differ in their time stamp, so file and string are
 * compared with the DTSTAMP line stripped.
 */
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using IslamicHolidays;

namespace IslamicHolidays.Tests;

/// <summary>
/// The iCalendar export and the folding and escaping its lines need.
/// </summary>
public class IcsCalendarTests
{
    private static readonly Holiday Eid = HolidayCalendar.Find(HolidayId.EidAlFitr, 2026)!;

    [Fact]
    public void CreateSaveAndWriteGiveOneCalendar()
    {
        string ics = IcsCalendar.Create(new[] { Eid }, "Eid");
        Assert.StartsWith("BEGIN:VCALENDAR\r\nVERSION:2.0\r\n", ics);
        Assert.Contains("\r\nX-WR-CALNAME:Eid\r\n", ics);
        // DTEND is the day after the last one: Eid ends on 22 March, so the exclusive end is
        // 20260323.
        Assert.Contains("\r\nDTSTART;VALUE=DATE:20260320\r\nDTEND;VALUE=DATE:20260323\r\nSUMMARY:Eid al-Fitr\r\n", ics);
        Assert.EndsWith("END:VEVENT\r\nEND:VCALENDAR\r\n", ics);

        string path = Path.GetTempFileName();
        try
        {
            IcsCalendar.Save(new[] { Eid }, path, "Eid");
            byte[] bytes = File.ReadAllBytes(path);
            // The file starts without a UTF-8 byte order mark, whose first byte is 0xEF.
            Assert.NotEqual(0xEF, bytes[0]);
            Assert.Equal(WithoutStamp(ics), WithoutStamp(Encoding.UTF8.GetString(bytes)));
        }
        finally
        {
            File.Delete(path);
        }

        var writer = new StringWriter();
        IcsCalendar.Write(Array.Empty<Holiday>(), writer);
        // An empty list still gives a calendar, only without events.
        Assert.DoesNotContain("VEVENT", writer.ToString());
        Assert.Throws<ArgumentNullException>(() => IcsCalendar.Write(null!, writer));
    }

    [Fact]
    public void LinesAreEscapedAndFoldedAtSeventyFiveBytes()
    {
        // The name holds each character that needs escaping, sixty two-byte Arabic letters to
        // force folds, and four-byte emoji that must not be cut in half.
        string name = "a;b,c\\d\ne " + new string('ع', 60) + " 😀😀😀";
        string ics = IcsCalendar.Create(new[] { Eid }, name);
        string[] lines = ics.Split(new[] { "\r\n" }, StringSplitOptions.None);
        // The limit counts UTF-8 bytes, not chars, so Arabic text folds after far fewer characters
        // than Latin text.
        Assert.All(lines, line => Assert.True(Encoding.UTF8.GetByteCount(line) <= 75, line));
        // No surrogate pair is split across a fold.
        Assert.DoesNotContain(lines, line => line.Length > 0 && char.IsHighSurrogate(line[line.Length - 1]));
        string unfolded = Unfold(ics);
        // Semicolon, comma and backslash each gain a backslash before them, and a newline becomes
        // backslash-n.
        Assert.Contains("\r\nX-WR-CALNAME:a\\;b\\,c\\\\d\\ne " + new string('ع', 60) + " 😀😀😀\r\n", unfolded);
        Assert.Contains("Begins at sunset on Thursday 19 March 2026. Hijri date: 1 Shawwal 1447 AH.", unfolded);
    }

    /// <summary>
    /// A fold is a CRLF followed by one space, so removing that pair restores each logical line.
    /// </summary>
    private static string Unfold(string ics) => ics.Replace("\r\n ", string.Empty);

    /// <summary>
    /// The time of writing differs between two exports, so it is left out of a comparison.
    /// </summary>
    private static string WithoutStamp(string ics) => Regex.Replace(ics, @"DTSTAMP:\d{8}T\d{6}Z\r\n", string.Empty);
}
