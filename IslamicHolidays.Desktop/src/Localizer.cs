/*
 * Keeps the interface language for the desktop app as one of fourteen two-letter codes, and turns
 * phrase keys into text in that language. At type initialisation, ResolveSettingsFile picks where
 * the code is stored, testing the executable's folder with IsWritable, and Detect then reads that
 * file to set Current. After startup, Save is the only way to change Current, and it rewrites the
 * file. T looks up Text first by key and then by Current, falling back to English and then to the
 * key itself; the formatting overload passes that result to string.Format. Culture and
 * IsRightToLeft are both derived from Current, and Culture caches its result until Current
 * changes.
 */
using System.Globalization;
using System.IO;
using System.Linq;

namespace IslamicHolidays.Desktop;

/// <summary>
/// Localised text and language handling for the desktop app: English, Español,
/// العربية (Arabic), Français, Português, Русский, Bahasa Indonesia, اردو,
/// Deutsch, Türkçe, Italiano, Polski, Українська and Nederlands.
///
/// The chosen language is remembered in a small settings file. Arabic and Urdu, the
/// two right-to-left locales, are reported through <see cref="IsRightToLeft"/>,
/// based on <see cref="Current"/>.
/// </summary>
internal static class Localizer
{
    /// <summary>
    /// Cached culture for the language code held in _cultureCode. The Culture getter rebuilds both
    /// when Current no longer matches, so a language change needs no explicit reset.
    /// </summary>
    private static CultureInfo _culture;
    /// <summary>
    /// Language code that the cached _culture was built for, or null before the first Culture
    /// access, since neither field has an initialiser. Only the Culture getter writes these two
    /// fields, and it always writes them as a pair. It compares this value with Current using
    /// ordinal string equality. If "de" is cached while Current is "fr", the values differ and the
    /// getter builds a fresh culture.
    /// </summary>
    private static string _cultureCode;

    /// <summary>
    /// Supported codes paired with each language's own name for display. The array order is the
    /// order the languages are listed in. IsSupported checks codes against this array, so a
    /// language is only accepted once its code is added here.
    /// </summary>
    public static readonly (string, string)[] Languages =
    {
        ("en", "English"),
        ("es", "Español"),
        ("ar", "العربية"),
        ("fr", "Français"),
        ("pt", "Português"),
        ("ru", "Русский"),
        ("id", "Bahasa Indonesia"),
        ("ur", "اردو"),
        ("de", "Deutsch"),
        ("tr", "Türkçe"),
        ("it", "Italiano"),
        ("pl", "Polski"),
        ("uk", "Українська"),
        ("nl", "Nederlands"),
    };

    /// <summary>
    /// Field initialisers run in textual order, so SettingsFile has to be declared above Current,
    /// because Detect reads it. Moving this line below Current would leave SettingsFile null when
    /// Detect runs.
    /// </summary>
    private static readonly string SettingsFile = ResolveSettingsFile();

    /// <summary>
    /// Fixed once at type initialisation from the saved file, and changed afterwards only through
    /// Save. Detect runs before the Text dictionary below is initialised, so it must not call T.
    /// </summary>
    public static string Current { get; private set; } = Detect();

    /// <summary>Next to the executable when that folder is writable, otherwise under local app data.</summary>
    private static string ResolveSettingsFile()
    {
        // Any failure while probing the executable folder ends in the local app data path rather
        // than an exception during type initialisation.
        try
        {
            // GetDirectoryName can return null or an empty string, and the IsNullOrEmpty check
            // sends that case to the fallback path.
            string dir = Path.GetDirectoryName(Application.ExecutablePath);
            // Both conditions must hold. A null or empty folder name short-circuits, so IsWritable
            // is never called with it, and a folder that fails the probe also drops to the
            // fallback. When both pass, the settings file sits beside the executable. The location
            // is chosen once per run, here, and SettingsFile keeps it for the life of the process.
            // Every start repeats the probe. If the app is moved to a read-only folder, a code
            // saved beside the executable is no longer read, and Detect uses the app data file or
            // English instead.
            if (!string.IsNullOrEmpty(dir) && IsWritable(dir))
            {
                // The file name here differs from the one in the app data fallback, so the two
                // locations never share a name.
                return Path.Combine(dir, "IslamicHolidays.lang");
            }
        }
        catch
        {
        }
        // The IslamicHolidays subfolder may not exist yet. Save creates it before writing.
        return Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
            "IslamicHolidays",
            "language.txt");
    }

    /// <summary>
    /// Writability is tested by actually creating and deleting a file, which catches permission and
    /// read-only cases that folder attributes alone would not show.
    /// </summary>
    private static bool IsWritable(string dir)
    {
        // One try block covers both the write and the delete. Any exception from either, such as
        // access denied, a read-only folder or an I/O error, ends in false rather than escaping
        // into the type initialiser. The probe runs every time the type is initialised, so each
        // start briefly creates and removes a file in the executable's folder.
        try
        {
            // Path.Combine joins the tested folder and a fixed file name with a separator. If a
            // file of that name already exists there, WriteAllText replaces its contents and
            // Delete then removes it, so this name is effectively reserved for the probe.
            string probe = Path.Combine(dir, ".ih_write_probe");
            // An empty probe file is enough to prove create access.
            File.WriteAllText(probe, string.Empty);
            // If the delete fails, the folder is treated as not writable even though the write
            // succeeded.
            File.Delete(probe);
            // Reached only when both the create and the delete returned without throwing.
            // ResolveSettingsFile then places the settings file in this folder.
            return true;
        }
        catch
        {
            // Every exception type lands here, not only permission errors. A false result makes
            // ResolveSettingsFile use the LocalApplicationData path, which is the same outcome as
            // a missing folder name.
            return false;
        }
    }

    /// <summary>
    /// Returns the saved language code, or "en" if the file is missing, unreadable or holds an
    /// unknown code.
    /// </summary>
    private static string Detect()
    {
        // Covers both the existence check and the read. File.Exists itself returns false rather
        // than throwing when the path is invalid or inaccessible, so the catch mainly serves
        // ReadAllText, for example when the file is locked by another process or deleted between
        // the two calls. Every failure here reaches the English default below, so a problem with
        // the settings file never makes Localizer's type initialisation fail.
        try
        {
            // SettingsFile is already set here because it is declared above Current. On a first
            // run, or after the storage location has moved, the file does not exist yet, and
            // Detect goes straight to the English default. Only Save creates the file.
            if (File.Exists(SettingsFile))
            {
                // Trim drops a trailing newline or spaces, for example from a hand-edited file, so
                // "de\r\n" still matches "de".
                string code = File.ReadAllText(SettingsFile).Trim();
                // The match is exact and case-sensitive, so "DE" or "de-DE" falls back to English.
                if (IsSupported(code))
                {
                    // The returned code has passed IsSupported, and the fallback below is also a
                    // listed code, so Current always starts out as one of the codes in Languages.
                    // Save keeps that rule, which lets T, IsRightToLeft and Culture rely on
                    // Current being a known code.
                    return code;
                }
            }
        }
        catch
        {
        }
        // Reached for a missing file, an unreadable file, a file holding only whitespace (Trim
        // leaves an empty string, which matches no code) or an unlisted code. The default is not
        // written back, so the file on disk stays as it was until Save runs.
        return "en";
    }

    /// <summary>
    /// Compares against the codes in Languages with ordinal equality. A null code matches nothing.
    /// </summary>
    private static bool IsSupported(string code)
    {
        // A linear scan of the fourteen pairs that compares only the code in Item1; the display
        // name in Item2 is never consulted. So IsSupported("Deutsch") is false while
        // IsSupported("de") is true. Detect calls this during type initialisation, which works
        // because Languages is declared, and therefore initialised, above SettingsFile and
        // Current. If Languages were moved below them, the array would still be null when Detect
        // runs. Array.Exists would then throw inside Detect's try block, and every start with a
        // saved file would fall back to English.
        return Array.Exists(Languages, l => l.Item1 == code);
    }

    /// <summary>
    /// Switches the interface language and persists it. Unsupported codes are ignored, and Current
    /// stays as it was.
    /// </summary>
    public static void Save(string code)
    {
        // Uses the same check as Detect, so Save("fr") is accepted while Save("fr-FR") or
        // Save("FR") is not. This gate keeps Current within Languages after startup.
        if (!IsSupported(code))
        {
            // Neither Current nor the settings file changes, and the void return gives the caller
            // no sign that the code was refused.
            return;
        }
        // Current is set before the write, so the language change takes effect for this session
        // even if saving fails.
        Current = code;
        // Localizer raises no notification when Current changes. T returns the new language from
        // its next call, and Culture rebuilds on its next access, so any text or dates a caller
        // already holds stay in the old language until the caller fetches them again. The file
        // receives the bare code with no trailing newline, and Detect reads it back through Trim
        // either way.
        try
        {
            // Needed for the app data location, where the IslamicHolidays folder may not exist
            // yet. For an existing folder this is a no-op.
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
            // A failed write is swallowed, so the next start falls back to the previous saved
            // value or to English.
            File.WriteAllText(SettingsFile, code);
        }
        catch
        {
        }
    }

    /// <summary>
    /// Looks up a phrase in the current language. A key missing for that language falls back to
    /// English; for example, CatObservanceTip has no Spanish entry, so Spanish shows the English
    /// text. An unknown key returns the key itself, so a missing phrase appears as its key rather
    /// than failing.
    /// </summary>
    public static string T(string key)
    {
        // Text maps each phrase key to an inner dictionary keyed by language code. The outer
        // lookup uses the default string comparer, which is ordinal and case-sensitive, so
        // T("todaytag") misses "TodayTag" and returns the key unchanged. A null key makes
        // TryGetValue throw ArgumentNullException instead of reaching the key fallback.
        if (Text.TryGetValue(key, out var byLanguage))
        {
            // Current always names a listed language, so this lookup succeeds for every phrase
            // that carries all fourteen translations.
            if (byLanguage.TryGetValue(Current, out var text))
            {
                // The phrase exists in the selected language, so no English lookup is made.
                return text;
            }
            // Reached when the phrase lacks the current language. CatObservanceTip holds five of
            // the fourteen codes (en, ar, id, ur and tr), so for the other nine, such as fr or pl,
            // this branch supplies the English list.
            if (byLanguage.TryGetValue("en", out var english))
            {
                // English text for a phrase that has no entry in the current language.
                return english;
            }
        }
        // Reached for an unknown key, and also for a phrase that has neither the current language
        // nor English. Returning the key means callers never receive null; for example,
        // T("NoSuchKey") puts "NoSuchKey" on screen.
        return key;
    }

    /// <summary>
    /// Formats the localised pattern with args. Each pattern's {n} placeholders must be covered by
    /// args, or string.Format throws; for example, DayOf needs three arguments. Translations may
    /// reorder placeholders, as the Urdu and Turkish DayOf entries do, so args must stay in the
    /// order of the English pattern. Calls with only a key resolve to the single-argument overload
    /// and skip formatting, so braces in those texts are not interpreted.
    /// </summary>
    public static string T(string key, params object[] args)
    {
        // The pattern comes from the single-argument T, so the same English and key fallbacks
        // apply before formatting, and an unknown key is used as the format string itself.
        // string.Format ignores arguments beyond the highest placeholder in the pattern, so a
        // translation may use fewer placeholders than it is given. For DayOf with ("A", 5, 30),
        // English gives "A, day 5 of 30" and Turkish gives "A, 30 günün 5. günü". This overload
        // formats arguments with the thread's current culture, not with the Culture property, so
        // numbers or dates passed in unformatted follow the thread's settings.
        return string.Format(T(key), args);
    }

    /// <summary>
    /// Arabic and Urdu are the only right-to-left codes in Languages. A new right-to-left language
    /// has to be added here too.
    /// </summary>
    public static bool IsRightToLeft => Current == "ar" || Current == "ur";

    /// <summary>Culture for the current language, always formatting dates in the Gregorian calendar.</summary>
    public static CultureInfo Culture
    {
        // Built lazily on read. The cached culture is returned while it matches Current; otherwise
        // a new one is built and cached in its place.
        get
        {
            // The cache is reused only while the language is unchanged. After Save picks another
            // code, the next access builds a new culture.
            if (_culture != null && _cultureCode == Current)
            {
                // The same instance goes to every caller until the language changes. It is a
                // writable clone, so a caller that alters its formats or calendar also alters what
                // later callers receive.
                return _culture;
            }
            // Arabic uses the ar-EG culture instead of the neutral "ar" code; every other code is
            // used as it stands. GetCultureInfo returns a read-only instance, so it is cloned
            // before its calendar can be replaced; assigning Calendar on the read-only original
            // would throw.
            var culture = (CultureInfo)CultureInfo.GetCultureInfo(Current == "ar" ? "ar-EG" : Current).Clone();
            // Only cultures whose default calendar is not Gregorian are changed, so dates shown in
            // the interface stay Gregorian next to the separate Hijri values.
            if (culture.DateTimeFormat.Calendar is not GregorianCalendar)
            {
                // Gregorian is taken from the culture's own optional calendars, because
                // DateTimeFormat accepts only a calendar the culture supports.
                var gregorian = culture.OptionalCalendars.OfType<GregorianCalendar>().FirstOrDefault();
                // If the culture offers no Gregorian calendar, its default calendar is kept.
                if (gregorian != null)
                {
                    // OfType takes the first GregorianCalendar in OptionalCalendars order,
                    // whatever its GregorianCalendarTypes value. Only the clone is changed; the
                    // shared read-only culture returned by GetCultureInfo is untouched. A culture
                    // whose default calendar is already a GregorianCalendar of any type never
                    // reaches this line and keeps its own.
                    culture.DateTimeFormat.Calendar = gregorian;
                }
            }
            // The code is recorded together with the new culture so that the next access can check
            // whether the cache still matches.
            _cultureCode = Current;
            // The assignment stores the culture and returns it in one step. With _cultureCode set
            // just above, the next read with the same Current returns this instance. For example,
            // two reads in Urdu share one culture, but a Save("de") between them makes the second
            // read build a German one.
            return _culture = culture;
        }
    }

    /// <summary>One dictionary per phrase.</summary>
    private static readonly Dictionary<string, Dictionary<string, string>> Text = new()
    {
        ["WindowTitle"] = new()
        {
            ["en"] = "IslamicHolidays — Islamic holidays and Hijri dates",
            ["es"] = "IslamicHolidays — fiestas islámicas y fechas de la Hégira",
            ["ar"] = "IslamicHolidays — المناسبات الإسلامية والتاريخ الهجري",
            ["fr"] = "IslamicHolidays — fêtes musulmanes et dates de l'Hégire",
            ["pt"] = "IslamicHolidays — feriados islâmicos e datas da Hégira",
            ["ru"] = "IslamicHolidays — исламские праздники и даты по хиджре",
            ["id"] = "IslamicHolidays — Hari besar Islam dan tanggal Hijriah",
            ["ur"] = "IslamicHolidays — اسلامی تہوار اور ہجری تاریخیں",
            ["de"] = "IslamicHolidays — islamische Feiertage und Hidschri-Daten",
            ["tr"] = "IslamicHolidays — İslami bayramlar ve Hicri tarihler",
            ["it"] = "IslamicHolidays — festività islamiche e date dell'Egira",
            ["pl"] = "IslamicHolidays — święta islamskie i daty według hidżry",
            ["uk"] = "IslamicHolidays — ісламські свята та дати за хіджрою",
            ["nl"] = "IslamicHolidays — islamitische feestdagen en Hidjri-data",
        },
        ["Tagline"] = new()
        {
            ["en"] = "Ramadan, Eid and every Islamic holiday with its Gregorian dates, and a two-way Hijri date converter",
            ["es"] = "Ramadán, Eid y todas las fiestas islámicas con sus fechas gregorianas, y un conversor de fechas de la Hégira",
            ["ar"] = "رمضان والعيدان وكل المناسبات الإسلامية بتواريخها الميلادية، مع محوّل للتاريخ الهجري في الاتجاهين",
            ["fr"] = "Ramadan, Aïd et toutes les fêtes musulmanes avec leurs dates grégoriennes, et un convertisseur de dates de l'Hégire",
            ["pt"] = "Ramadã, Eid e todos os feriados islâmicos com as datas gregorianas, e um conversor de datas da Hégira",
            ["ru"] = "Рамадан, Ид и все исламские праздники с григорианскими датами, а также конвертер дат по хиджре",
            ["id"] = "Ramadan, Idulfitri, dan semua hari besar Islam beserta tanggal Masehinya, serta pengonversi tanggal Hijriah dua arah",
            ["ur"] = "رمضان، عیدین اور تمام اسلامی تہوار ان کی عیسوی تاریخوں کے ساتھ، اور دو طرفہ ہجری تاریخ کنورٹر",
            ["de"] = "Ramadan, Eid und alle islamischen Feiertage mit gregorianischem Datum, dazu ein Umrechner für Hidschri-Daten",
            ["tr"] = "Ramazan, bayramlar ve tüm mübarek günler Miladi tarihleriyle; iki yönlü Hicri tarih çevirici",
            ["it"] = "Ramadan, Eid e tutte le festività islamiche con le date gregoriane, e un convertitore di date dell'Egira",
            ["pl"] = "Ramadan, Id i wszystkie święta islamskie z datami gregoriańskimi oraz konwerter dat według hidżry",
            ["uk"] = "Рамадан, Ід і всі ісламські свята з григоріанськими датами, а також конвертер дат за хіджрою",
            ["nl"] = "Ramadan, Eid en alle islamitische feestdagen met hun gregoriaanse data, en een omrekenaar voor Hidjri-data",
        },
        ["Language"] = new()
        {
            ["en"] = "Language",
            ["es"] = "Idioma",
            ["ar"] = "اللغة",
            ["fr"] = "Langue",
            ["pt"] = "Idioma",
            ["ru"] = "Язык",
            ["id"] = "Bahasa",
            ["ur"] = "زبان",
            ["de"] = "Sprache",
            ["tr"] = "Dil",
            ["it"] = "Lingua",
            ["pl"] = "Język",
            ["uk"] = "Мова",
            ["nl"] = "Taal",
        },
        ["TodayTitle"] = new()
        {
            ["en"] = "TODAY",
            ["es"] = "HOY",
            ["ar"] = "اليوم",
            ["fr"] = "AUJOURD'HUI",
            ["pt"] = "HOJE",
            ["ru"] = "СЕГОДНЯ",
            ["id"] = "HARI INI",
            ["ur"] = "آج",
            ["de"] = "HEUTE",
            ["tr"] = "BUGÜN",
            ["it"] = "OGGI",
            ["pl"] = "DZIŚ",
            ["uk"] = "СЬОГОДНІ",
            ["nl"] = "VANDAAG",
        },
        ["NoHolidayToday"] = new()
        {
            ["en"] = "No holiday today",
            ["es"] = "Hoy no hay ninguna fiesta",
            ["ar"] = "لا توجد مناسبة اليوم",
            ["fr"] = "Pas de fête aujourd'hui",
            ["pt"] = "Nenhum feriado hoje",
            ["ru"] = "Сегодня нет праздников",
            ["id"] = "Tidak ada hari besar hari ini",
            ["ur"] = "آج کوئی تہوار نہیں",
            ["de"] = "Heute kein Feiertag",
            ["tr"] = "Bugün özel bir gün yok",
            ["it"] = "Nessuna festività oggi",
            ["pl"] = "Dziś nie ma święta",
            ["uk"] = "Сьогодні немає свят",
            ["nl"] = "Vandaag geen feestdag",
        },
        ["DayOf"] = new()
        {
            ["en"] = "{0}, day {1} of {2}",
            ["es"] = "{0}, día {1} de {2}",
            ["ar"] = "{0}، اليوم {1} من {2}",
            ["fr"] = "{0}, jour {1} sur {2}",
            ["pt"] = "{0}, dia {1} de {2}",
            ["ru"] = "{0}, день {1} из {2}",
            ["id"] = "{0}, hari ke-{1} dari {2}",
            ["ur"] = "{0}، {2} میں سے دن {1}",
            ["de"] = "{0}, Tag {1} von {2}",
            ["tr"] = "{0}, {2} günün {1}. günü",
            ["it"] = "{0}, giorno {1} di {2}",
            ["pl"] = "{0}, dzień {1} z {2}",
            ["uk"] = "{0}, день {1} з {2}",
            ["nl"] = "{0}, dag {1} van {2}",
        },
        ["Tonight"] = new()
        {
            ["en"] = "From sunset: {0}",
            ["es"] = "Desde la puesta del sol: {0}",
            ["ar"] = "من غروب الشمس: {0}",
            ["fr"] = "Dès le coucher du soleil : {0}",
            ["pt"] = "A partir do pôr do sol: {0}",
            ["ru"] = "После заката: {0}",
            ["id"] = "Sejak matahari terbenam: {0}",
            ["ur"] = "غروبِ آفتاب سے: {0}",
            ["de"] = "Ab Sonnenuntergang: {0}",
            ["tr"] = "Gün batımından itibaren: {0}",
            ["it"] = "Dal tramonto: {0}",
            ["pl"] = "Od zachodu słońca: {0}",
            ["uk"] = "Після заходу сонця: {0}",
            ["nl"] = "Vanaf zonsondergang: {0}",
        },
        ["BeginsTonight"] = new()
        {
            ["en"] = "Begins tonight: {0}",
            ["es"] = "Empieza esta noche: {0}",
            ["ar"] = "يبدأ الليلة: {0}",
            ["fr"] = "Commence ce soir : {0}",
            ["pt"] = "Começa hoje à noite: {0}",
            ["ru"] = "Начинается сегодня вечером: {0}",
            ["id"] = "Mulai malam ini: {0}",
            ["ur"] = "آج رات شروع: {0}",
            ["de"] = "Beginnt heute Abend: {0}",
            ["tr"] = "Bu akşam başlıyor: {0}",
            ["it"] = "Inizia stasera: {0}",
            ["pl"] = "Zaczyna się dziś wieczorem: {0}",
            ["uk"] = "Починається сьогодні ввечері: {0}",
            ["nl"] = "Begint vanavond: {0}",
        },
        ["ConvertTitle"] = new()
        {
            ["en"] = "CONVERT DATES",
            ["es"] = "CONVERTIR FECHAS",
            ["ar"] = "تحويل التاريخ",
            ["fr"] = "CONVERTIR DES DATES",
            ["pt"] = "CONVERTER DATAS",
            ["ru"] = "КОНВЕРТЕР ДАТ",
            ["id"] = "KONVERSI TANGGAL",
            ["ur"] = "تاریخ تبدیل کریں",
            ["de"] = "DATEN UMRECHNEN",
            ["tr"] = "TARİH ÇEVİR",
            ["it"] = "CONVERTI DATE",
            ["pl"] = "PRZELICZ DATY",
            ["uk"] = "КОНВЕРТЕР ДАТ",
            ["nl"] = "DATA OMREKENEN",
        },
        ["ConvertHint"] = new()
        {
            ["en"] = "Change either date and the other updates instantly.",
            ["es"] = "Cambia cualquiera de las dos fechas y la otra se actualiza al instante.",
            ["ar"] = "غيّر أحد التاريخين فيتحدّث الآخر فورًا.",
            ["fr"] = "Modifiez l'une des deux dates : l'autre se met à jour aussitôt.",
            ["pt"] = "Altere qualquer uma das datas e a outra é atualizada na hora.",
            ["ru"] = "Измените любую из дат — вторая обновится сразу.",
            ["id"] = "Ubah salah satu tanggal, yang lain langsung diperbarui.",
            ["ur"] = "کوئی ایک تاریخ بدلیں، دوسری فوراً بدل جائے گی۔",
            ["de"] = "Ändern Sie eines der beiden Daten – das andere wird sofort angepasst.",
            ["tr"] = "Tarihlerden birini değiştirin, diğeri hemen güncellenir.",
            ["it"] = "Modifica una delle due date e l'altra si aggiorna subito.",
            ["pl"] = "Zmień dowolną datę, a druga zaktualizuje się od razu.",
            ["uk"] = "Змініть будь-яку з дат — інша оновиться одразу.",
            ["nl"] = "Wijzig een van beide data en de andere wordt meteen bijgewerkt.",
        },
        ["Gregorian"] = new()
        {
            ["en"] = "Gregorian",
            ["es"] = "Gregoriana",
            ["ar"] = "ميلادي",
            ["fr"] = "Grégorienne",
            ["pt"] = "Gregoriana",
            ["ru"] = "Григорианская",
            ["id"] = "Masehi",
            ["ur"] = "عیسوی",
            ["de"] = "Gregorianisch",
            ["tr"] = "Miladi",
            ["it"] = "Gregoriana",
            ["pl"] = "Gregoriańska",
            ["uk"] = "Григоріанська",
            ["nl"] = "Gregoriaans",
        },
        ["AfterSunset"] = new()
        {
            ["en"] = "After sunset",
            ["es"] = "Después de la puesta del sol",
            ["ar"] = "بعد الغروب",
            ["fr"] = "Après le coucher du soleil",
            ["pt"] = "Depois do pôr do sol",
            ["ru"] = "После заката",
            ["id"] = "Setelah matahari terbenam",
            ["ur"] = "غروبِ آفتاب کے بعد",
            ["de"] = "Nach Sonnenuntergang",
            ["tr"] = "Gün batımından sonra",
            ["it"] = "Dopo il tramonto",
            ["pl"] = "Po zachodzie słońca",
            ["uk"] = "Після заходу сонця",
            ["nl"] = "Na zonsondergang",
        },
        ["AfterSunsetTip"] = new()
        {
            ["en"] = "The Islamic day begins at sunset (maghrib). Tick this for an evening time.",
            ["es"] = "El día islámico empieza al ponerse el sol (magrib). Márcalo si se trata de la noche.",
            ["ar"] = "يبدأ اليوم الهجري عند غروب الشمس (المغرب). اختر هذا الخيار إذا كان الوقت مساءً.",
            ["fr"] = "Le jour musulman commence au coucher du soleil (maghrib). Cochez cette case pour une heure du soir.",
            ["pt"] = "O dia islâmico começa ao pôr do sol (maghrib). Marque esta opção para um horário noturno.",
            ["ru"] = "Исламский день начинается на закате (магриб). Отметьте, если речь о вечернем времени.",
            ["id"] = "Hari dalam kalender Hijriah dimulai saat matahari terbenam (magrib). Centang untuk waktu malam.",
            ["ur"] = "اسلامی دن غروبِ آفتاب (مغرب) سے شروع ہوتا ہے۔ شام کے وقت کے لیے اسے منتخب کریں۔",
            ["de"] = "Der islamische Tag beginnt bei Sonnenuntergang (Maghrib). Für eine Abendzeit ankreuzen.",
            ["tr"] = "Hicri gün, gün batımında (akşam vakti) başlar. Akşam saatleri için bunu işaretleyin.",
            ["it"] = "Il giorno islamico inizia al tramonto (maghrib). Seleziona questa opzione per un orario serale.",
            ["pl"] = "Dzień islamski zaczyna się o zachodzie słońca (maghrib). Zaznacz to pole dla pory wieczornej.",
            ["uk"] = "Ісламський день починається на заході сонця (магриб). Позначте, якщо йдеться про вечірній час.",
            ["nl"] = "De islamitische dag begint bij zonsondergang (maghrib). Vink dit aan voor een tijd in de avond.",
        },
        ["TodayButton"] = new()
        {
            ["en"] = "Today",
            ["es"] = "Hoy",
            ["ar"] = "اليوم",
            ["fr"] = "Aujourd'hui",
            ["pt"] = "Hoje",
            ["ru"] = "Сегодня",
            ["id"] = "Hari ini",
            ["ur"] = "آج",
            ["de"] = "Heute",
            ["tr"] = "Bugün",
            ["it"] = "Oggi",
            ["pl"] = "Dziś",
            ["uk"] = "Сьогодні",
            ["nl"] = "Vandaag",
        },
        ["OnThisDay"] = new()
        {
            ["en"] = "On this day: {0}",
            ["es"] = "Ese día: {0}",
            ["ar"] = "في هذا اليوم: {0}",
            ["fr"] = "Ce jour-là : {0}",
            ["pt"] = "Neste dia: {0}",
            ["ru"] = "В этот день: {0}",
            ["id"] = "Pada hari ini: {0}",
            ["ur"] = "اس دن: {0}",
            ["de"] = "An diesem Tag: {0}",
            ["tr"] = "Bu gün: {0}",
            ["it"] = "In questo giorno: {0}",
            ["pl"] = "Tego dnia: {0}",
            ["uk"] = "Цього дня: {0}",
            ["nl"] = "Op deze dag: {0}",
        },
        ["NoHolidayThisDay"] = new()
        {
            ["en"] = "No holiday on this day",
            ["es"] = "Ese día no hay ninguna fiesta",
            ["ar"] = "لا توجد مناسبة في هذا اليوم",
            ["fr"] = "Pas de fête ce jour-là",
            ["pt"] = "Nenhum feriado neste dia",
            ["ru"] = "В этот день нет праздников",
            ["id"] = "Tidak ada hari besar pada hari ini",
            ["ur"] = "اس دن کوئی تہوار نہیں",
            ["de"] = "An diesem Tag kein Feiertag",
            ["tr"] = "Bu gün özel bir gün yok",
            ["it"] = "Nessuna festività in questo giorno",
            ["pl"] = "Tego dnia nie ma święta",
            ["uk"] = "Цього дня немає свят",
            ["nl"] = "Geen feestdag op deze dag",
        },
        ["OutOfRange"] = new()
        {
            ["en"] = "Years {0} to {1} are supported.",
            ["es"] = "Se admiten los años {0} a {1}.",
            ["ar"] = "السنوات المدعومة من {0} إلى {1}.",
            ["fr"] = "Les années {0} à {1} sont prises en charge.",
            ["pt"] = "São aceitos os anos de {0} a {1}.",
            ["ru"] = "Поддерживаются годы с {0} по {1}.",
            ["id"] = "Tahun {0} sampai {1} didukung.",
            ["ur"] = "سال {0} سے {1} تک دستیاب ہیں۔",
            ["de"] = "Unterstützt werden die Jahre {0} bis {1}.",
            ["tr"] = "{0} ile {1} arasındaki yıllar desteklenir.",
            ["it"] = "Sono supportati gli anni dal {0} al {1}.",
            ["pl"] = "Obsługiwane są lata od {0} do {1}.",
            ["uk"] = "Підтримуються роки з {0} по {1}.",
            ["nl"] = "De jaren {0} tot en met {1} worden ondersteund.",
        },
        ["ComingUp"] = new()
        {
            ["en"] = "COMING UP",
            ["es"] = "PRÓXIMAMENTE",
            ["ar"] = "قريبًا",
            ["fr"] = "À VENIR",
            ["pt"] = "EM BREVE",
            ["ru"] = "СКОРО",
            ["id"] = "AKAN DATANG",
            ["ur"] = "آنے والے",
            ["de"] = "DEMNÄCHST",
            ["tr"] = "YAKLAŞANLAR",
            ["it"] = "IN ARRIVO",
            ["pl"] = "WKRÓTCE",
            ["uk"] = "НЕЗАБАРОМ",
            ["nl"] = "BINNENKORT",
        },
        ["HolidaysTitle"] = new()
        {
            ["en"] = "HOLIDAYS",
            ["es"] = "FIESTAS",
            ["ar"] = "المناسبات",
            ["fr"] = "FÊTES",
            ["pt"] = "FERIADOS",
            ["ru"] = "ПРАЗДНИКИ",
            ["id"] = "HARI BESAR",
            ["ur"] = "تہوار",
            ["de"] = "FEIERTAGE",
            ["tr"] = "ÖZEL GÜNLER",
            ["it"] = "FESTIVITÀ",
            ["pl"] = "ŚWIĘTA",
            ["uk"] = "СВЯТА",
            ["nl"] = "FEESTDAGEN",
        },
        ["PrevYear"] = new()
        {
            ["en"] = "Previous year",
            ["es"] = "Año anterior",
            ["ar"] = "السنة السابقة",
            ["fr"] = "Année précédente",
            ["pt"] = "Ano anterior",
            ["ru"] = "Предыдущий год",
            ["id"] = "Tahun sebelumnya",
            ["ur"] = "پچھلا سال",
            ["de"] = "Vorheriges Jahr",
            ["tr"] = "Önceki yıl",
            ["it"] = "Anno precedente",
            ["pl"] = "Poprzedni rok",
            ["uk"] = "Попередній рік",
            ["nl"] = "Vorig jaar",
        },
        ["NextYear"] = new()
        {
            ["en"] = "Next year",
            ["es"] = "Año siguiente",
            ["ar"] = "السنة التالية",
            ["fr"] = "Année suivante",
            ["pt"] = "Próximo ano",
            ["ru"] = "Следующий год",
            ["id"] = "Tahun berikutnya",
            ["ur"] = "اگلا سال",
            ["de"] = "Nächstes Jahr",
            ["tr"] = "Sonraki yıl",
            ["it"] = "Anno successivo",
            ["pl"] = "Następny rok",
            ["uk"] = "Наступний рік",
            ["nl"] = "Volgend jaar",
        },
        ["ThisYear"] = new()
        {
            ["en"] = "This year",
            ["es"] = "Este año",
            ["ar"] = "هذه السنة",
            ["fr"] = "Cette année",
            ["pt"] = "Este ano",
            ["ru"] = "Этот год",
            ["id"] = "Tahun ini",
            ["ur"] = "یہ سال",
            ["de"] = "Dieses Jahr",
            ["tr"] = "Bu yıl",
            ["it"] = "Quest'anno",
            ["pl"] = "Bieżący rok",
            ["uk"] = "Цей рік",
            ["nl"] = "Dit jaar",
        },
        ["Export"] = new()
        {
            ["en"] = "Export .ics",
            ["es"] = "Exportar .ics",
            ["ar"] = "تصدير ملف ics",
            ["fr"] = "Exporter en .ics",
            ["pt"] = "Exportar .ics",
            ["ru"] = "Экспорт в .ics",
            ["id"] = "Ekspor .ics",
            ["ur"] = "ics فائل برآمد کریں",
            ["de"] = "Als .ics exportieren",
            ["tr"] = ".ics olarak dışa aktar",
            ["it"] = "Esporta .ics",
            ["pl"] = "Eksportuj .ics",
            ["uk"] = "Експорт у .ics",
            ["nl"] = "Exporteren als .ics",
        },
        ["ExportTip"] = new()
        {
            ["en"] = "Save the listed holidays as a calendar file for Outlook, Google Calendar or Apple Calendar",
            ["es"] = "Guarda las fiestas de la lista en un archivo de calendario para Outlook, Google Calendar o Apple Calendar",
            ["ar"] = "احفظ المناسبات المعروضة في ملف تقويم لبرنامج Outlook أو تقويم Google أو تقويم Apple",
            ["fr"] = "Enregistrer les fêtes affichées dans un fichier de calendrier pour Outlook, Google Agenda ou Apple Calendrier",
            ["pt"] = "Salve os feriados da lista em um arquivo de calendário para Outlook, Google Agenda ou Apple Calendar",
            ["ru"] = "Сохранить праздники из списка в файл календаря для Outlook, Google Календаря или Apple Календаря",
            ["id"] = "Simpan hari besar dalam daftar sebagai file kalender untuk Outlook, Google Kalender, atau Apple Kalender",
            ["ur"] = "فہرست کے تہوار Outlook، Google Calendar یا Apple Calendar کے لیے کیلنڈر فائل میں محفوظ کریں",
            ["de"] = "Die angezeigten Feiertage als Kalenderdatei für Outlook, Google Kalender oder Apple Kalender speichern",
            ["tr"] = "Listelenen günleri Outlook, Google Takvim veya Apple Takvim için bir takvim dosyası olarak kaydedin",
            ["it"] = "Salva le festività dell'elenco in un file di calendario per Outlook, Google Calendar o Calendario di Apple",
            ["pl"] = "Zapisz święta z listy w pliku kalendarza dla Outlooka, Kalendarza Google lub Kalendarza Apple",
            ["uk"] = "Зберегти свята зі списку у файл календаря для Outlook, Google Календаря або Apple Календаря",
            ["nl"] = "Sla de getoonde feestdagen op als agendabestand voor Outlook, Google Agenda of Apple Agenda",
        },
        ["ExportFilter"] = new()
        {
            ["en"] = "Calendar files (*.ics)|*.ics",
            ["es"] = "Archivos de calendario (*.ics)|*.ics",
            ["ar"] = "ملفات التقويم (*.ics)|*.ics",
            ["fr"] = "Fichiers de calendrier (*.ics)|*.ics",
            ["pt"] = "Arquivos de calendário (*.ics)|*.ics",
            ["ru"] = "Файлы календаря (*.ics)|*.ics",
            ["id"] = "File kalender (*.ics)|*.ics",
            ["ur"] = "کیلنڈر فائلیں (*.ics)|*.ics",
            ["de"] = "Kalenderdateien (*.ics)|*.ics",
            ["tr"] = "Takvim dosyaları (*.ics)|*.ics",
            ["it"] = "File di calendario (*.ics)|*.ics",
            ["pl"] = "Pliki kalendarza (*.ics)|*.ics",
            ["uk"] = "Файли календаря (*.ics)|*.ics",
            ["nl"] = "Agendabestanden (*.ics)|*.ics",
        },
        ["ExportName"] = new()
        {
            ["en"] = "Islamic holidays {0}",
            ["es"] = "Fiestas islámicas {0}",
            ["ar"] = "المناسبات الإسلامية {0}",
            ["fr"] = "Fêtes musulmanes {0}",
            ["pt"] = "Feriados islâmicos {0}",
            ["ru"] = "Исламские праздники {0}",
            ["id"] = "Hari besar Islam {0}",
            ["ur"] = "اسلامی تہوار {0}",
            ["de"] = "Islamische Feiertage {0}",
            ["tr"] = "İslami bayramlar {0}",
            ["it"] = "Festività islamiche {0}",
            ["pl"] = "Święta islamskie {0}",
            ["uk"] = "Ісламські свята {0}",
            ["nl"] = "Islamitische feestdagen {0}",
        },
        ["Exported"] = new()
        {
            ["en"] = "Calendar saved: {0}",
            ["es"] = "Calendario guardado: {0}",
            ["ar"] = "تم حفظ التقويم: {0}",
            ["fr"] = "Calendrier enregistré : {0}",
            ["pt"] = "Calendário salvo: {0}",
            ["ru"] = "Календарь сохранён: {0}",
            ["id"] = "Kalender disimpan: {0}",
            ["ur"] = "کیلنڈر محفوظ ہو گیا: {0}",
            ["de"] = "Kalender gespeichert: {0}",
            ["tr"] = "Takvim kaydedildi: {0}",
            ["it"] = "Calendario salvato: {0}",
            ["pl"] = "Kalendarz zapisany: {0}",
            ["uk"] = "Календар збережено: {0}",
            ["nl"] = "Agenda opgeslagen: {0}",
        },
        ["ExportFailed"] = new()
        {
            ["en"] = "Couldn't save the file. Check that you can write to that folder.",
            ["es"] = "No se pudo guardar el archivo. Comprueba que puedes escribir en esa carpeta.",
            ["ar"] = "تعذّر حفظ الملف. تأكد من إمكانية الكتابة في هذا المجلد.",
            ["fr"] = "Impossible d'enregistrer le fichier. Vérifiez que vous pouvez écrire dans ce dossier.",
            ["pt"] = "Não foi possível salvar o arquivo. Verifique se você pode gravar nessa pasta.",
            ["ru"] = "Не удалось сохранить файл. Проверьте, можно ли записывать в эту папку.",
            ["id"] = "File tidak dapat disimpan. Pastikan Anda dapat menulis ke folder tersebut.",
            ["ur"] = "فائل محفوظ نہیں ہو سکی۔ تسلی کریں کہ آپ اس فولڈر میں لکھ سکتے ہیں۔",
            ["de"] = "Die Datei konnte nicht gespeichert werden. Prüfen Sie, ob Sie in diesen Ordner schreiben dürfen.",
            ["tr"] = "Dosya kaydedilemedi. Bu klasöre yazma izniniz olduğunu kontrol edin.",
            ["it"] = "Impossibile salvare il file. Controlla di poter scrivere in quella cartella.",
            ["pl"] = "Nie udało się zapisać pliku. Sprawdź, czy możesz zapisywać w tym folderze.",
            ["uk"] = "Не вдалося зберегти файл. Перевірте, чи можна записувати в цю папку.",
            ["nl"] = "Het bestand kon niet worden opgeslagen. Controleer of je in die map mag schrijven.",
        },
        ["BeginsAtSunset"] = new()
        {
            ["en"] = "Begins at sunset on {0}",
            ["es"] = "Empieza al ponerse el sol el {0}",
            ["ar"] = "يبدأ مع غروب شمس {0}",
            ["fr"] = "Commence au coucher du soleil le {0}",
            ["pt"] = "Começa ao pôr do sol de {0}",
            ["ru"] = "Начинается на закате: {0}",
            ["id"] = "Mulai saat matahari terbenam, {0}",
            ["ur"] = "{0} کو غروبِ آفتاب سے شروع",
            ["de"] = "Beginnt bei Sonnenuntergang am {0}",
            ["tr"] = "{0} gün batımında başlar",
            ["it"] = "Inizia al tramonto di {0}",
            ["pl"] = "Zaczyna się o zachodzie słońca: {0}",
            ["uk"] = "Починається на заході сонця: {0}",
            ["nl"] = "Begint bij zonsondergang op {0}",
        },
        ["Days"] = new()
        {
            ["en"] = "{0} days",
            ["es"] = "{0} días",
            ["ar"] = "عدد الأيام: {0}",
            ["fr"] = "{0} jours",
            ["pt"] = "{0} dias",
            ["ru"] = "{0} дн.",
            ["id"] = "{0} hari",
            ["ur"] = "{0} دن",
            ["de"] = "{0} Tage",
            ["tr"] = "{0} gün",
            ["it"] = "{0} giorni",
            ["pl"] = "{0} dni",
            ["uk"] = "{0} дн.",
            ["nl"] = "{0} dagen",
        },
        ["TodayTag"] = new()
        {
            ["en"] = "today",
            ["es"] = "hoy",
            ["ar"] = "اليوم",
            ["fr"] = "aujourd'hui",
            ["pt"] = "hoje",
            ["ru"] = "сегодня",
            ["id"] = "hari ini",
            ["ur"] = "آج",
            ["de"] = "heute",
            ["tr"] = "bugün",
            ["it"] = "oggi",
            ["pl"] = "dziś",
            ["uk"] = "сьогодні",
            ["nl"] = "vandaag",
        },
        ["TomorrowTag"] = new()
        {
            ["en"] = "tomorrow",
            ["es"] = "mañana",
            ["ar"] = "غدًا",
            ["fr"] = "demain",
            ["pt"] = "amanhã",
            ["ru"] = "завтра",
            ["id"] = "besok",
            ["ur"] = "کل",
            ["de"] = "morgen",
            ["tr"] = "yarın",
            ["it"] = "domani",
            ["pl"] = "jutro",
            ["uk"] = "завтра",
            ["nl"] = "morgen",
        },
        ["InDays"] = new()
        {
            ["en"] = "in {0} days",
            ["es"] = "dentro de {0} días",
            ["ar"] = "بعد {0} يوم",
            ["fr"] = "dans {0} jours",
            ["pt"] = "em {0} dias",
            ["ru"] = "через {0} дн.",
            ["id"] = "{0} hari lagi",
            ["ur"] = "{0} دن بعد",
            ["de"] = "in {0} Tagen",
            ["tr"] = "{0} gün sonra",
            ["it"] = "tra {0} giorni",
            ["pl"] = "za {0} dni",
            ["uk"] = "через {0} дн.",
            ["nl"] = "over {0} dagen",
        },
        ["NowTag"] = new()
        {
            ["en"] = "now",
            ["es"] = "ahora",
            ["ar"] = "جارٍ الآن",
            ["fr"] = "en cours",
            ["pt"] = "agora",
            ["ru"] = "идёт сейчас",
            ["id"] = "sedang berlangsung",
            ["ur"] = "جاری ہے",
            ["de"] = "jetzt",
            ["tr"] = "devam ediyor",
            ["it"] = "in corso",
            ["pl"] = "trwa",
            ["uk"] = "триває",
            ["nl"] = "nu",
        },
        ["Status"] = new()
        {
            ["en"] = "{0} · Islamic days begin at sunset on the evening before. Dates are calculated; local moon sighting may differ by a day.",
            ["es"] = "{0} · Los días islámicos empiezan al ponerse el sol la víspera. Las fechas son calculadas; el avistamiento local de la luna puede variar un día.",
            ["ar"] = "{0} · يبدأ اليوم الهجري عند غروب الشمس في الليلة السابقة. التواريخ محسوبة، وقد تختلف يومًا واحدًا حسب رؤية الهلال محليًا.",
            ["fr"] = "{0} · Les jours musulmans commencent au coucher du soleil la veille. Les dates sont calculées ; l'observation locale de la lune peut les décaler d'un jour.",
            ["pt"] = "{0} · Os dias islâmicos começam ao pôr do sol da véspera. As datas são calculadas; o avistamento local da lua pode variar um dia.",
            ["ru"] = "{0} · Исламский день начинается на закате накануне. Даты рассчитаны; местное наблюдение луны может дать разницу в день.",
            ["id"] = "{0} · Hari dalam kalender Islam dimulai saat matahari terbenam pada malam sebelumnya. Tanggal dihitung; rukyat hilal setempat bisa berbeda satu hari.",
            ["ur"] = "{0} · اسلامی دن پچھلی شام غروبِ آفتاب سے شروع ہوتا ہے۔ تاریخیں حساب سے ہیں؛ مقامی رویتِ ہلال کے مطابق ایک دن کا فرق ہو سکتا ہے۔",
            ["de"] = "{0} · Islamische Tage beginnen bei Sonnenuntergang am Vorabend. Die Daten sind berechnet; die örtliche Mondsichtung kann einen Tag abweichen.",
            ["tr"] = "{0} · İslami günler bir önceki akşam gün batımında başlar. Tarihler hesaplanmıştır; yerel hilal gözlemine göre bir gün fark olabilir.",
            ["it"] = "{0} · I giorni islamici iniziano al tramonto della vigilia. Le date sono calcolate; l'avvistamento locale della luna può variare di un giorno.",
            ["pl"] = "{0} · Dni islamskie zaczynają się o zachodzie słońca w przeddzień. Daty są obliczone; lokalna obserwacja księżyca może je przesunąć o dzień.",
            ["uk"] = "{0} · Ісламський день починається на заході сонця напередодні. Дати розраховані; місцеве спостереження місяця може дати різницю в день.",
            ["nl"] = "{0} · Islamitische dagen beginnen bij zonsondergang op de avond ervoor. De data zijn berekend; plaatselijke maanwaarneming kan een dag verschillen.",
        },
        ["ListTip"] = new()
        {
            ["en"] = "Click a holiday to show it in the converter",
            ["es"] = "Haz clic en una fiesta para verla en el conversor",
            ["ar"] = "انقر على مناسبة لعرضها في المحوّل",
            ["fr"] = "Cliquez sur une fête pour l'afficher dans le convertisseur",
            ["pt"] = "Clique em um feriado para vê-lo no conversor",
            ["ru"] = "Нажмите на праздник, чтобы показать его в конвертере",
            ["id"] = "Klik hari besar untuk menampilkannya di pengonversi",
            ["ur"] = "کنورٹر میں دیکھنے کے لیے کسی تہوار پر کلک کریں",
            ["de"] = "Auf einen Feiertag klicken, um ihn im Umrechner anzuzeigen",
            ["tr"] = "Çeviricide göstermek için bir güne tıklayın",
            ["it"] = "Clicca su una festività per vederla nel convertitore",
            ["pl"] = "Kliknij święto, aby pokazać je w konwerterze",
            ["uk"] = "Натисніть на свято, щоб показати його в конвертері",
            ["nl"] = "Klik op een feestdag om hem in de omrekenaar te tonen",
        },
        ["NothingToShow"] = new()
        {
            ["en"] = "Nothing to show: tick a category above.",
            ["es"] = "No hay nada que mostrar: marca una categoría arriba.",
            ["ar"] = "لا يوجد ما يُعرض: اختر فئة من الأعلى.",
            ["fr"] = "Rien à afficher : cochez une catégorie ci-dessus.",
            ["pt"] = "Nada para mostrar: marque uma categoria acima.",
            ["ru"] = "Нечего показать — отметьте категорию выше.",
            ["id"] = "Tidak ada yang ditampilkan: centang kategori di atas.",
            ["ur"] = "دکھانے کے لیے کچھ نہیں: اوپر سے کوئی زمرہ منتخب کریں۔",
            ["de"] = "Nichts anzuzeigen – oben eine Kategorie ankreuzen.",
            ["tr"] = "Gösterilecek bir şey yok: yukarıdan bir kategori seçin.",
            ["it"] = "Niente da mostrare: seleziona una categoria qui sopra.",
            ["pl"] = "Nic do pokazania — zaznacz kategorię powyżej.",
            ["uk"] = "Нічого показати — позначте категорію вище.",
            ["nl"] = "Niets om te tonen: vink hierboven een categorie aan.",
        },
        ["ClickToCopy"] = new()
        {
            ["en"] = "Click to copy",
            ["es"] = "Haz clic para copiar",
            ["ar"] = "انقر للنسخ",
            ["fr"] = "Cliquez pour copier",
            ["pt"] = "Clique para copiar",
            ["ru"] = "Нажмите, чтобы скопировать",
            ["id"] = "Klik untuk menyalin",
            ["ur"] = "کاپی کرنے کے لیے کلک کریں",
            ["de"] = "Zum Kopieren klicken",
            ["tr"] = "Kopyalamak için tıklayın",
            ["it"] = "Clicca per copiare",
            ["pl"] = "Kliknij, aby skopiować",
            ["uk"] = "Натисніть, щоб скопіювати",
            ["nl"] = "Klik om te kopiëren",
        },
        ["Copied"] = new()
        {
            ["en"] = "Copied: {0}",
            ["es"] = "Copiado: {0}",
            ["ar"] = "تم النسخ: {0}",
            ["fr"] = "Copié : {0}",
            ["pt"] = "Copiado: {0}",
            ["ru"] = "Скопировано: {0}",
            ["id"] = "Disalin: {0}",
            ["ur"] = "کاپی ہو گیا: {0}",
            ["de"] = "Kopiert: {0}",
            ["tr"] = "Kopyalandı: {0}",
            ["it"] = "Copiato: {0}",
            ["pl"] = "Skopiowano: {0}",
            ["uk"] = "Скопійовано: {0}",
            ["nl"] = "Gekopieerd: {0}",
        },

        // Field captions for the converter.
        ["Day"] = new()
        {
            ["en"] = "Day",
            ["es"] = "Día",
            ["ar"] = "يوم",
            ["fr"] = "Jour",
            ["pt"] = "Dia",
            ["ru"] = "День",
            ["id"] = "Hari",
            ["ur"] = "دن",
            ["de"] = "Tag",
            ["tr"] = "Gün",
            ["it"] = "Giorno",
            ["pl"] = "Dzień",
            ["uk"] = "День",
            ["nl"] = "Dag",
        },
        ["Month"] = new()
        {
            ["en"] = "Month",
            ["es"] = "Mes",
            ["ar"] = "الشهر",
            ["fr"] = "Mois",
            ["pt"] = "Mês",
            ["ru"] = "Месяц",
            ["id"] = "Bulan",
            ["ur"] = "مہینہ",
            ["de"] = "Monat",
            ["tr"] = "Ay",
            ["it"] = "Mese",
            ["pl"] = "Miesiąc",
            ["uk"] = "Місяць",
            ["nl"] = "Maand",
        },
        ["Year"] = new()
        {
            ["en"] = "Year",
            ["es"] = "Año",
            ["ar"] = "السنة",
            ["fr"] = "Année",
            ["pt"] = "Ano",
            ["ru"] = "Год",
            ["id"] = "Tahun",
            ["ur"] = "سال",
            ["de"] = "Jahr",
            ["tr"] = "Yıl",
            ["it"] = "Anno",
            ["pl"] = "Rok",
            ["uk"] = "Рік",
            ["nl"] = "Jaar",
        },
        ["Hijri"] = new()
        {
            ["en"] = "Hijri",
            ["es"] = "Hégira",
            ["ar"] = "هجري",
            ["fr"] = "Hégire",
            ["pt"] = "Hégira",
            ["ru"] = "Хиджра",
            ["id"] = "Hijriah",
            ["ur"] = "ہجری",
            ["de"] = "Hidschri",
            ["tr"] = "Hicri",
            ["it"] = "Egira",
            ["pl"] = "Hidżra",
            ["uk"] = "Хіджра",
            ["nl"] = "Hidjri",
        },

        // Calculation mode and adjustment.
        ["Calculation"] = new()
        {
            ["en"] = "Calculation",
            ["es"] = "Cálculo",
            ["ar"] = "طريقة الحساب",
            ["fr"] = "Calcul",
            ["pt"] = "Cálculo",
            ["ru"] = "Расчёт",
            ["id"] = "Perhitungan",
            ["ur"] = "حساب کا طریقہ",
            ["de"] = "Berechnung",
            ["tr"] = "Hesaplama",
            ["it"] = "Calcolo",
            ["pl"] = "Obliczenia",
            ["uk"] = "Розрахунок",
            ["nl"] = "Berekening",
        },
        ["MethodUmmAlQura"] = new()
        {
            ["en"] = "Umm al-Qura",
            ["es"] = "Umm al-Qura",
            ["ar"] = "أم القرى",
            ["fr"] = "Umm al-Qura",
            ["pt"] = "Umm al-Qura",
            ["ru"] = "Умм аль-Кура",
            ["id"] = "Ummul Qura",
            ["ur"] = "ام القریٰ",
            ["de"] = "Umm al-Qura",
            ["tr"] = "Ümmü'l-Kurâ",
            ["it"] = "Umm al-Qura",
            ["pl"] = "Umm al-Kura",
            ["uk"] = "Умм аль-Кура",
            ["nl"] = "Umm al-Qura",
        },
        ["MethodTabular"] = new()
        {
            ["en"] = "Tabular",
            ["es"] = "Tabular",
            ["ar"] = "الحساب الجدولي",
            ["fr"] = "Tabulaire",
            ["pt"] = "Tabular",
            ["ru"] = "Табличный",
            ["id"] = "Tabular (hisab urfi)",
            ["ur"] = "جدولی",
            ["de"] = "Tabellarisch",
            ["tr"] = "Tablo (aritmetik)",
            ["it"] = "Tabulare",
            ["pl"] = "Tabelaryczny",
            ["uk"] = "Табличний",
            ["nl"] = "Tabellarisch",
        },
        ["CalculationTip"] = new()
        {
            ["en"] = "Umm al-Qura is the official calendar of several countries (1900–2077). The tabular calendar is a fixed arithmetic cycle.",
            ["es"] = "Umm al-Qura es el calendario oficial de varios países (1900–2077). El calendario tabular es un ciclo aritmético fijo.",
            ["ar"] = "تقويم أم القرى هو التقويم الرسمي لعدة دول (1900–2077). التقويم الجدولي دورة حسابية ثابتة.",
            ["fr"] = "Umm al-Qura est le calendrier officiel de plusieurs pays (1900–2077). Le calendrier tabulaire suit un cycle arithmétique fixe.",
            ["pt"] = "Umm al-Qura é o calendário oficial de vários países (1900–2077). O calendário tabular é um ciclo aritmético fixo.",
            ["ru"] = "Умм аль-Кура — официальный календарь ряда стран (1900–2077). Табличный календарь — фиксированный арифметический цикл.",
            ["id"] = "Ummul Qura adalah kalender resmi beberapa negara (1900–2077). Kalender tabular adalah siklus aritmetika tetap.",
            ["ur"] = "ام القریٰ کئی ممالک کا سرکاری کیلنڈر ہے (1900–2077)۔ جدولی کیلنڈر ایک مقررہ حسابی دور ہے۔",
            ["de"] = "Umm al-Qura ist der offizielle Kalender mehrerer Länder (1900–2077). Der tabellarische Kalender folgt einem festen Rechenzyklus.",
            ["tr"] = "Ümmü'l-Kurâ birçok ülkenin resmî takvimidir (1900–2077). Tablo takvimi sabit bir aritmetik döngüdür.",
            ["it"] = "Umm al-Qura è il calendario ufficiale di diversi paesi (1900–2077). Il calendario tabulare è un ciclo aritmetico fisso.",
            ["pl"] = "Umm al-Kura to oficjalny kalendarz kilku krajów (1900–2077). Kalendarz tabelaryczny to stały cykl arytmetyczny.",
            ["uk"] = "Умм аль-Кура — офіційний календар низки країн (1900–2077). Табличний календар — фіксований арифметичний цикл.",
            ["nl"] = "Umm al-Qura is de officiële kalender van meerdere landen (1900–2077). De tabellarische kalender volgt een vaste rekencyclus.",
        },
        ["Adjust"] = new()
        {
            ["en"] = "Adjust (days)",
            ["es"] = "Ajuste (días)",
            ["ar"] = "تعديل (أيام)",
            ["fr"] = "Ajustement (jours)",
            ["pt"] = "Ajuste (dias)",
            ["ru"] = "Поправка (дни)",
            ["id"] = "Koreksi (hari)",
            ["ur"] = "تصحیح (دن)",
            ["de"] = "Korrektur (Tage)",
            ["tr"] = "Düzeltme (gün)",
            ["it"] = "Correzione (giorni)",
            ["pl"] = "Korekta (dni)",
            ["uk"] = "Поправка (дні)",
            ["nl"] = "Correctie (dagen)",
        },
        ["AdjustTip"] = new()
        {
            ["en"] = "Where months begin with the sighting of the new moon, dates can differ by a day or two. Use −1 if months start a day later where you are.",
            ["es"] = "Donde los meses empiezan con el avistamiento de la luna nueva, las fechas pueden variar uno o dos días. Usa −1 si allí los meses empiezan un día más tarde.",
            ["ar"] = "حيث تبدأ الأشهر برؤية الهلال، قد تختلف التواريخ يومًا أو يومين. اختر −1 إذا كانت الأشهر تبدأ عندك بعد يوم.",
            ["fr"] = "Là où les mois commencent avec l'observation de la nouvelle lune, les dates peuvent varier d'un ou deux jours. Choisissez −1 si les mois commencent un jour plus tard chez vous.",
            ["pt"] = "Onde os meses começam com o avistamento da lua nova, as datas podem variar um ou dois dias. Use −1 se aí os meses começam um dia depois.",
            ["ru"] = "Там, где месяц начинается с наблюдения молодой луны, даты могут отличаться на день-два. Выберите −1, если у вас месяцы начинаются на день позже.",
            ["id"] = "Jika awal bulan ditentukan dengan rukyat hilal, tanggal bisa berbeda satu atau dua hari. Pilih −1 jika di tempat Anda bulan dimulai sehari lebih lambat.",
            ["ur"] = "جہاں مہینے کا آغاز رویتِ ہلال سے ہوتا ہے، وہاں تاریخوں میں ایک یا دو دن کا فرق ہو سکتا ہے۔ اگر آپ کے ہاں مہینے ایک دن بعد شروع ہوتے ہیں تو −1 منتخب کریں۔",
            ["de"] = "Wo Monate mit der Sichtung des Neumonds beginnen, können die Daten um ein bis zwei Tage abweichen. Wählen Sie −1, wenn die Monate bei Ihnen einen Tag später beginnen.",
            ["tr"] = "Ayların hilalin görülmesiyle başladığı yerlerde tarihler bir iki gün farklı olabilir. Bulunduğunuz yerde aylar bir gün geç başlıyorsa −1 seçin.",
            ["it"] = "Dove i mesi iniziano con l'avvistamento della luna nuova, le date possono variare di uno o due giorni. Usa −1 se da te i mesi iniziano un giorno dopo.",
            ["pl"] = "Tam, gdzie miesiące zaczynają się od dostrzeżenia nowego księżyca, daty mogą się różnić o dzień lub dwa. Wybierz −1, jeśli u ciebie miesiące zaczynają się dzień później.",
            ["uk"] = "Там, де місяць починається зі спостереження молодого місяця, дати можуть відрізнятися на день-два. Оберіть −1, якщо у вас місяці починаються на день пізніше.",
            ["nl"] = "Waar maanden beginnen met het zien van de nieuwe maan, kunnen data een of twee dagen verschillen. Kies −1 als de maanden bij jou een dag later beginnen.",
        },

        // Category names.
        ["CatEid"] = new()
        {
            ["en"] = "Eid al-Fitr, Eid al-Adha",
            ["es"] = "Eid al-Fitr, Eid al-Adha",
            ["ar"] = "عيد الفطر وعيد الأضحى",
            ["fr"] = "Aïd al-Fitr, Aïd al-Adha",
            ["pt"] = "Eid al-Fitr, Eid al-Adha",
            ["ru"] = "Ид аль-Фитр, Ид аль-Адха",
            ["id"] = "Idulfitri, Iduladha",
            ["ur"] = "عید الفطر، عید الاضحیٰ",
            ["de"] = "Eid al-Fitr, Eid al-Adha",
            ["tr"] = "Ramazan Bayramı, Kurban Bayramı",
            ["it"] = "Eid al-Fitr, Eid al-Adha",
            ["pl"] = "Id al-Fitr, Id al-Adha",
            ["uk"] = "Ід аль-Фітр, Ід аль-Адха",
            ["nl"] = "Eid al-Fitr, Eid al-Adha",
        },
        ["CatRamadan"] = new()
        {
            ["en"] = "Ramadan",
            ["es"] = "Ramadán",
            ["ar"] = "رمضان",
            ["fr"] = "Ramadan",
            ["pt"] = "Ramadã",
            ["ru"] = "Рамадан",
            ["id"] = "Ramadan",
            ["ur"] = "رمضان",
            ["de"] = "Ramadan",
            ["tr"] = "Ramazan",
            ["it"] = "Ramadan",
            ["pl"] = "Ramadan",
            ["uk"] = "Рамадан",
            ["nl"] = "Ramadan",
        },
        ["CatHajj"] = new()
        {
            ["en"] = "Hajj and Arafah",
            ["es"] = "Hach y Arafat",
            ["ar"] = "الحج ويوم عرفة",
            ["fr"] = "Hajj et Arafat",
            ["pt"] = "Hajj e Arafat",
            ["ru"] = "Хадж и Арафа",
            ["id"] = "Haji dan Arafah",
            ["ur"] = "حج اور یومِ عرفہ",
            ["de"] = "Hadsch und Arafat",
            ["tr"] = "Hac ve Arefe",
            ["it"] = "Hajj e Arafat",
            ["pl"] = "Hadżdż i Arafat",
            ["uk"] = "Хадж і Арафа",
            ["nl"] = "Hadj en Arafat",
        },
        ["CatObservance"] = new()
        {
            ["en"] = "Other observances",
            ["es"] = "Otras conmemoraciones",
            ["ar"] = "مناسبات أخرى",
            ["fr"] = "Autres commémorations",
            ["pt"] = "Outras datas",
            ["ru"] = "Другие памятные дни",
            ["id"] = "Peringatan lainnya",
            ["ur"] = "دیگر مواقع",
            ["de"] = "Weitere Gedenktage",
            ["tr"] = "Diğer mübarek günler",
            ["it"] = "Altre ricorrenze",
            ["pl"] = "Inne obchody",
            ["uk"] = "Інші пам'ятні дні",
            ["nl"] = "Andere gedenkdagen",
        },
        ["CatObservanceTip"] = new()
        {
            ["en"] = "Islamic New Year, Ashura, Mawlid an-Nabi, Isra and Mi'raj, Mid-Sha'ban",
            ["ar"] = "رأس السنة الهجرية، عاشوراء، المولد النبوي، الإسراء والمعراج، ليلة النصف من شعبان",
            ["id"] = "Tahun Baru Islam, Asyura, Maulid Nabi, Isra Mikraj, Nisfu Syakban",
            ["ur"] = "اسلامی نیا سال، عاشورہ، عید میلاد النبی، شبِ معراج، شبِ برات",
            ["tr"] = "Hicri Yılbaşı, Aşure, Mevlid Kandili, Miraç Kandili, Berat Kandili",
        },
        ["CatMonthStart"] = new()
        {
            ["en"] = "Start of each month",
            ["es"] = "Inicio de cada mes",
            ["ar"] = "بداية كل شهر",
            ["fr"] = "Début de chaque mois",
            ["pt"] = "Início de cada mês",
            ["ru"] = "Начало каждого месяца",
            ["id"] = "Awal setiap bulan",
            ["ur"] = "ہر مہینے کا آغاز",
            ["de"] = "Monatsanfänge",
            ["tr"] = "Her ayın başlangıcı",
            ["it"] = "Inizio di ogni mese",
            ["pl"] = "Początek każdego miesiąca",
            ["uk"] = "Початок кожного місяця",
            ["nl"] = "Begin van elke maand",
        },
    };
}
