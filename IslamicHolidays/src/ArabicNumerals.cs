using System.Globalization;
using System.Text;

namespace IslamicHolidays;

/// <summary>
/// Formats numbers with Arabic-Indic digits.
/// </summary>
public static class ArabicNumerals
{
    /// <summary>
    /// The number formatted with Arabic-Indic digits; a minus sign is kept as it is.
    /// </summary>
    public static string Format(int number)
    {
        // The invariant culture keeps the digits and the minus sign ASCII, so only '0' to '9' are
        // mapped.
        string digits = number.ToString(CultureInfo.InvariantCulture);
        var builder = new StringBuilder(digits.Length);
        foreach (char c in digits)
        {
            // Arabic-Indic digits start at U+0660 in digit order, so the digit value is the
            // offset; 7 becomes U+0667.
            builder.Append(c is >= '0' and <= '9'
                ? (char)('\u0660' + (c - '0'))
                : c);
        }

        return builder.ToString();
    }
}
