/*
 * Tests Language by writing its language value under the registry key in the current user's hive,
 * then constructing instances through the non-public constructor so each case reads a chosen
 * setting. The static constructor fixes the shared instance before any test writes a different
 * value. The tests cover names and regions, string and menu lookups, date and number formats, unit
 * conversion, the Asian and imperial checks, and freeing the language parser.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Threading;
using Languages;
using Microsoft.Win32;
using pelvavio.StandIn;
using Xunit;

// Language, units, formats and menu strings (job 16). Language.Instance is built once, from the
// setting "de-de"; other languages are built through the same constructor.
public class LanguageTests
{
    /// <summary>
    /// Reads the non-public static NXRegistryKey property through reflection so the tests write
    /// exactly where Language reads.
    /// </summary>
    static readonly string Key = (string)typeof(Language).GetProperty("NXRegistryKey", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
    static readonly Language German;

    static LanguageTests()
    {
        // This must happen before Language.Instance is first touched, since the instance keeps the
        // setting it was built with; later Setting calls affect only Build.
        Setting("de-de");
        German = Language.Instance;
    }

    /// <summary>
    /// null deletes the value, passing false so that an absent value doesn't throw; any other value
    /// is written as given.
    /// </summary>
    static void Setting(string value)
    {
        using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Key))
        {
            if (value == null)
                key.DeleteValue("language", false);
            else
                key.SetValue("language", value);
        }
    }

    static Language Build(string value)
    {
        Setting(value);
        // CreateInstance with nonPublic true reaches the private constructor and gives a new
        // Language that reads the value just written.
        return (Language)Activator.CreateInstance(typeof(Language), true);
    }

    [Fact]
    public void TheInstanceSpeaksTheLanguageOfTheRegistrySetting()
    {
        Assert.Equal(new[] { "de", "de" }, new[] { Language.Instance.Name, Language.Instance.Region });
        Assert.Equal("Öffnen", Language.Instance.getStringForId("Menu.Open"));
        Assert.Equal("Ö&ffnen", Language.Instance.getStringForMenuId("Menu.Open"));
        // An unknown id gives an empty string rather than null or an exception.
        Assert.Equal("", Language.Instance.getStringForId("Menu.Missing"));
    }

    [Fact]
    public void AbsentOrShortSettingsGiveTheDefaults()
    {
        // No value gives en with region us; a bare uppercase JA gives ja with region jp, so the
        // case is folded and a missing region is filled in per language.
        Language english = Build(null);
        Assert.Equal(new[] { "en", "us" }, new[] { english.Name, english.Region });
        Language japanese = Build("JA");
        Assert.Equal(new[] { "ja", "jp" }, new[] { japanese.Name, japanese.Region });
    }

    [Fact]
    public void DatesFollowTheLanguageAndABadDateIsInvalid()
    {
        Assert.Equal("14.12.2026", Language.DateToString(new DateTime(2026, 12, 14)));
        Assert.Equal(new DateTime(2026, 12, 14), Language.StringToDate("2026/12/14"));
        // Text that fails to parse gives a DateTime of zero ticks instead of an exception; the
        // dotted German form isn't accepted by StringToDate.
        Assert.Equal(new DateTime(0), Language.StringToDate("14.12.2026"));
    }

    [Fact]
    public unsafe void ASecondDisposeLeavesWhatNowLivesInTheParsersMemoryAlone()
    {
        Language language = Build("en-us");
        // Kept as a number so it can be looked up in the heap's free set after the first Dispose.
        long parser = (long)language.getLanguageParser();
        // The heap's lock keeps other tests from taking the parser's freed block.
        BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Static;
        var freeBlocks = (HashSet<long>)typeof(Module1).GetField("freeBlocks", flags).GetValue(null);
        lock (typeof(Module1).GetField("blockSizes", flags).GetValue(null))
        {
            language.Dispose();
            // Allocates objects until the parser's freed block is handed out again; the second
            // Dispose must then leave that new object in place, which Module1.Find confirms.
            while (freeBlocks.Contains(parser))
                StandInEngine.CreateObject();
            language.Dispose();
            Assert.NotNull(Module1.Find((void*)parser));
        }
    }

    // A new application domain holds no instance and no number format yet.
    static class FreshDomain
    {
        /// <summary>
        /// Runs inside the new domain: it sets the thread culture first, formats before any
        /// Language instance exists there, and returns the string through domain data.
        /// </summary>
        public static void FormatFirst()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            AppDomain.CurrentDomain.SetData("number", Language.DoubleToStringCurrentCulture(1234.5, "N1"));
        }
    }

    [Fact]
    public void AFormatBeforeTheInstanceWithAnUnknownCultureTakesTheThreads()
    {
        // de-xx is not a known culture, so the format falls back to the thread's en-US culture and
        // gives a comma group separator and a point as decimal.
        Setting("de-xx");
        // A separate domain starts with fresh static state, which this domain lacks because its
        // Language.Instance is already built.
        AppDomain domain = AppDomain.CreateDomain("fresh", null, AppDomain.CurrentDomain.SetupInformation);
        try
        {
            domain.DoCallBack(FreshDomain.FormatFirst);
            Assert.Equal("1,234.5", domain.GetData("number"));
        }
        finally
        {
            AppDomain.Unload(domain);
        }
    }

    [Fact]
    public void NumbersInTheLanguagesCultureTheInvariantOneAndTheThreads()
    {
        // The CurrentCulture methods use the instance's German culture, the Generic ones use the
        // invariant culture, and DoubleToStringSystem uses the thread's culture.
        Assert.Equal("1.234,5", Language.DoubleToStringCurrentCulture(1234.5, "N1"));
        Assert.Equal(2.25, Language.StringToDoubleCurrentCulture("2,25"));
        Assert.Equal(",", Language.NumberDecimalSeparator);
        Assert.Equal("1234.50", Language.DoubleToStringGeneric(1234.5, "F2"));
        Assert.Equal(2.25, Language.StringToDoubleGeneric("2.25"));
        CultureInfo before = Thread.CurrentThread.CurrentCulture;
        Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
        Assert.Equal("1,234.5", Language.DoubleToStringSystem(1234.5, "N1"));
        Thread.CurrentThread.CurrentCulture = before;
    }

    [Fact]
    public void UnitsConvertAndFollowThePreference()
    {
        // 8.5 inches is exactly 215.9 mm and 21.59 cm, but the results are 216.0 and 21.6, so
        // these conversions round; the reverse cases give exact whole inches.
        Assert.Equal(new[] { 216.0, 21.6, 10.0, 1.0 }, new[] { Language.inchToMillimeter(8.5), Language.inchToCentimeter(8.5), Language.millimeterToInch(254), Language.centimeterToInch(2.54) });
        // The preference is saved and restored because German is the shared instance that other
        // tests read.
        bool before = German.PreferredUnitIsImperial;
        German.PreferredUnitIsImperial = false;
        // Metric: inches become millimetres, millimetres pass through, and 1 inch becomes 25.0.
        Assert.Equal(new[] { 216.0, 50.0, 25.0 }, new[] { German.convertInchToCurrentCulture(8.5), German.convertMillimeterToCurrentMeasurement(50), German.convertInchToCurrentMeasurement(1) });
        Assert.Equal(new[] { "metric", "mm" }, new[] { German.getCultureMetric(), German.getCultureMetricUnit() });
        German.PreferredUnitIsImperial = true;
        // Imperial: inches pass through and 25.4 mm becomes 1.0 inch.
        Assert.Equal(new[] { 8.5, 1.0, 1.0 }, new[] { German.convertInchToCurrentCulture(8.5), German.convertMillimeterToCurrentMeasurement(25.4), German.convertInchToCurrentMeasurement(1) });
        Assert.Equal(new[] { "imperial", "inch" }, new[] { German.getCultureMetric(), German.getCultureMetricUnit() });
        German.PreferredUnitIsImperial = before;
    }

    [Theory]
    [InlineData("zh-cn", true, true, false)]
    [InlineData("ko-kr", true, true, false)]
    [InlineData("ja-jp", false, true, false)]
    [InlineData("en-gb", false, false, true)]
    [InlineData("de-en", false, false, true)]
    [InlineData("de-at", false, false, false)]
    public void AsianAndImperialChecks(string setting, bool asian, bool menuAsian, bool imperial)
    {
        Language language = Build(setting);
        // zh and ko count as Asian for both checks and ja only for menus. en-gb and de-en count as
        // imperial but de-at doesn't, so the region affects the imperial check.
        Assert.Equal(new[] { asian, menuAsian, imperial }, new[] { language.IsAsianLanguage, language.MenuIsAsianLanguage, language.IsImperial });
    }

    [Theory]
    [InlineData("en", "Menu.Open", "&Open")]
    [InlineData("en", "Menu.SaveAs", "Save &As...")]
    [InlineData("en", "Menu.Print", "Print")]
    [InlineData("en", "Menu.CopyPaste", "Copy && Paste")]
    [InlineData("en", "Menu.Close", "Close")]
    [InlineData("ja", "Menu.Save", "保存(&S)...")]
    [InlineData("ja", "Menu.Print", "印刷(&P)…")]
    [InlineData("ja", "Menu.Open", "開く (&O)")]
    public void MenuMnemonics(string setting, string id, string label)
    {
        // English places & before the mnemonic letter and doubles a literal &, Japanese appends
        // the letter in parentheses, and some ids carry no mnemonic.
        Assert.Equal(label, Build(setting).getStringForMenuId(id));
    }
}
