using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace IslamicHolidays;

/// <summary>
/// Writes holidays as an iCalendar (RFC 5545) file, which calendar applications import.
/// </summary>
public static class IcsCalendar
{
    /// <summary>
    /// The holidays as an iCalendar file, in a string.
    /// </summary>
    /// <param name="holidays">The holidays, for example from <see cref="HolidayCalendar.GetHolidays(int,HolidayOptions?)"/>.</param>
    /// <param name="calendarName">The name it appears under in a calendar application.</param>
    public static string Create(IEnumerable<Holiday> holidays, string calendarName = "Islamic Holidays")
    {
        using var writer = new StringWriter(CultureInfo.InvariantCulture);
        Write(holidays, writer, calendarName);
        return writer.ToString();
    }

    /// <summary>
    /// The holidays written to a file at the given path, as UTF-8.
    /// </summary>
    public static void Save(IEnumerable<Holiday> holidays, string path, string calendarName = "Islamic Holidays")
    {
        File.WriteAllText(path, Create(holidays, calendarName), new UTF8Encoding(false));
    }

    /// <summary>
    /// The holidays written to a text writer.
    /// </summary>
    public static void Write(IEnumerable<Holiday> holidays, TextWriter writer, string calendarName = "Islamic Holidays")
    {
        if (holidays is null)
        {
            throw new ArgumentNullException(nameof(holidays));
        }

        if (writer is null)
        {
            throw new ArgumentNullException(nameof(writer));
        }

        // All events share one UTC timestamp, in the basic format DTSTAMP requires.
        string stamp = DateTime.UtcNow.ToString("yyyyMMdd'T'HHmmss'Z'", CultureInfo.InvariantCulture);

        Line(writer, "BEGIN:VCALENDAR");
        Line(writer, "VERSION:2.0");
        Line(writer, "PRODID:-//Evvibex Software//IslamicHolidays//EN");
        Line(writer, "CALSCALE:GREGORIAN");
        Line(writer, "METHOD:PUBLISH");
        Line(writer, "X-WR-CALNAME:" + Escape(calendarName));

        foreach (Holiday holiday in holidays)
        {
            var description = new StringBuilder();
            description.Append(holiday.ArabicName).Append(" · ").Append(holiday.Description).Append('.');
            // The invariant culture keeps the day and month names in English whatever the system
            // culture is.
            description.Append(" Begins at sunset on ").Append(holiday.EveningBefore.ToString("dddd d MMMM yyyy", CultureInfo.InvariantCulture)).Append('.');
            description.Append(" Hijri date: ").Append(holiday.HijriStart).Append(". Local moon sighting may differ by a day.");

            Line(writer, "BEGIN:VEVENT");
            // The UID is made from the kind and the start date, so exporting the same holiday
            // again gives the same UID.
            Line(writer, "UID:" + holiday.Id + "-" + Date(holiday.Start) + "@islamicholidays.syrolia.example");
            Line(writer, "DTSTAMP:" + stamp);
            Line(writer, "DTSTART;VALUE=DATE:" + Date(holiday.Start));
            Line(writer, "DTEND;VALUE=DATE:" + Date(holiday.End.AddDays(1))); // The end is, as ICS wants it, the first day not covered.
            Line(writer, "SUMMARY:" + Escape(holiday.Name));
            Line(writer, "DESCRIPTION:" + Escape(description.ToString()));
            // Flag names come out comma-separated with a space, and are not escaped.
            Line(writer, "CATEGORIES:" + holiday.Category);
            Line(writer, "TRANSP:TRANSPARENT");
            Line(writer, "END:VEVENT");
        }

        Line(writer, "END:VCALENDAR");
    }

    private static string Date(DateTime d) => d.ToString("yyyyMMdd", CultureInfo.InvariantCulture);

    private static string Escape(string text) => text
        .Replace("\\", "\\\\").Replace(";", "\\;").Replace(",", "\\,").Replace("\r\n", "\\n").Replace("\n", "\\n");

    // A line may be no longer than 75 bytes in UTF-8; when it would not be it is folded, and a
    // folded line begins with a space, which the reader drops.
    private static void Line(TextWriter writer, string text)
    {
        int length = 0;
        for (int i = 0; i < text.Length; i++)
        {
            // A surrogate pair is taken as one unit so a character outside the BMP is never split
            // across a fold.
            int size = char.IsHighSurrogate(text[i]) && i + 1 < text.Length ? 2 : 1;
            int bytes = Encoding.UTF8.GetByteCount(text.ToCharArray(i, size));
            if (length + bytes > 75)
            {
                writer.Write("\r\n ");
                // The space that starts the continuation line counts toward its 75 bytes.
                length = 1;
            }

            writer.Write(text.ToCharArray(i, size));
            length += bytes;
            i += size - 1;
        }

        writer.Write("\r\n");
    }
}
