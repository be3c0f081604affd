/*
 * Keeps the Hijri method, day adjustment and holiday categories as key=value lines in a text file
 * under the user's local application data folder, and copies them into HolidayOptions. Load starts
 * from the defaults and overrides only keys whose values parse and pass checks. Save writes the
 * same three keys in the format Load reads. Both swallow every exception, so a missing or broken
 * file yields defaults.
 */
using System;
using System.Globalization;
using System.IO;

namespace IslamicHolidays.Desktop;

/// <summary>وضع، تعدیل روز و دسته‌بندی‌ها را بین اجراهای برنامه به خاطر می‌سپارد.</summary>
internal sealed class AppSettings
{
    private static readonly string FilePath = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
        "IslamicHolidays", "settings.txt");

    public HijriMethod Method { get; set; } = HijriMethod.UmmAlQura;
    public int Adjustment { get; set; }

    /// <summary>
    /// Builds a new options object from the current property values, so later changes to these
    /// settings do not reach options already made.
    /// </summary>
    public HolidayOptions ToOptions() => new()
    {
        Method = Method,
        Adjustment = Adjustment,
        Categories = Categories,
    };

    /// <summary>دسته‌بندی‌های رویدادهای انتخاب‌شده.</summary>
    public HolidayCategory Categories { get; set; } = HolidayCategory.All;

    /// <summary>بارگیری تنظیمات ذخیره‌شده؛ در صورت نبود یا خرابی فایل، مقدار پیش‌فرض.</summary>
    public static AppSettings Load()
    {
        AppSettings settings = new();
        try
        {
            if (!File.Exists(FilePath))
            {
                return settings;
            }

            foreach (string line in File.ReadAllLines(FilePath))
            {
                int eq = line.IndexOf('=');
                // A line with no '=' or with '=' first has no key, so it is skipped.
                if (eq <= 0)
                {
                    continue;
                }

                string key = line[..eq].Trim();
                string value = line[(eq + 1)..].Trim();

                switch (key)
                {
                    case "Method":
                        // Only the exact text "Tabular" selects Tabular; any other value falls
                        // back to UmmAlQura.
                        settings.Method = value == nameof(HijriMethod.Tabular)
                            ? HijriMethod.Tabular
                            : HijriMethod.UmmAlQura;
                        break;
                    case "Adjustment":
                        // A value outside -2 to 2, such as 3, is ignored and the current
                        // adjustment stays.
                        if (int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out int adj) && adj is >= -2 and <= 2)
                        {
                            settings.Adjustment = adj;
                        }
                        break;
                    case "Categories":
                        if (int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out int cats))
                        {
                            // Masking with All drops any bits that are not part of All.
                            settings.Categories = (HolidayCategory)cats & HolidayCategory.All;
                        }
                        break;
                }
            }
        }
        catch
        {
            // تنظیمات نامعتبر نباید برنامه را از اجرا بازدارد.
        }

        return settings;
    }

    public void Save()
    {
        try
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath)!);
            // Method is written by name, which matches the nameof comparison in Load.
            File.WriteAllLines(FilePath, new[]
            {
                $"Method={Method}",
                $"Adjustment={Adjustment.ToString(CultureInfo.InvariantCulture)}",
                $"Categories={((int)Categories).ToString(CultureInfo.InvariantCulture)}",
            });
        }
        catch
        {
            // ذخیره‌سازی ناموفق غیر حیاتی است.
        }
    }
}
