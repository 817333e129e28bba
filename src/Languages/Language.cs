using System;
using System.Globalization;
using Pelvavio.XMLUtil;
using Microsoft.Win32;
using System.Resources;
using GUI_Common;
using pelvavio.Interface;

namespace Languages
{
   public partial class Language : IDisposable
   {
      #region LanguageStuff
      string _language;
      string _region;
      /// <summary>
      /// Static, so the unit preference is shared by every Language object; false means imperial
      /// until PreferredUnitIsImperial is set.
      /// </summary>
      static bool _usingMetric=false;

      unsafe LanguageParser* _languageParser;

      /*!
        Destructor. Deletes internal data structures.
       */
      private unsafe void Cleanup()
      {
         // Only Dispose reaches this, because there is no finalizer. The parser is handed to
         // Module1.LanguageParser_delete before it is deleted.
         if (_languageParser != null)
         {
            Module1.LanguageParser_delete(_languageParser);
            Module1.delete(_languageParser);
            _languageParser = null;
         }
      }

      /*!
        \brief Get (or create) singleton instance
        \return Language singleton instance
       */
      static Language _instance;
      /// <summary>
      /// Created lazily on first access, also by the static helpers below.
      /// </summary>
      static public Language Instance {
         get
         {
            if ( _instance == null )
               _instance = new Language();

            return _instance;
         }
      }

      /*!
        \brief Format Date according to current language settings
       */
      static public string DateToString(DateTime date)
      {
         // Builds a culture name such as "de-DE" from the stored language and upper-cased region.
         string cultureString = string.Format("{0}-{1}", Instance._language,Instance._region.ToUpper());
         return (date.ToString("d", new CultureInfo(cultureString, false)));
      }

      /*!
        \brief Format string to date according to current language settings
       */
      static public DateTime StringToDate(string date)
      {
         //set invalid date
         DateTime ret = new DateTime(0);

         //try to parse string
         string cultureString = string.Format("{0}-{1}", Instance._language,Instance._region.ToUpper());
         try {
            // The input must be exactly "yyyy/MM/dd". Any parse failure yields DateTime(0) rather
            // than an exception.
            ret = DateTime.ParseExact(date, "yyyy/MM/dd", new CultureInfo( cultureString, false));
            return ret;
         } catch(Exception) { }

         //return invalid date
         return new DateTime(0);
      }

      /// <summary>
      /// Built once and cached. Later changes to language or region are not picked up by the number
      /// formatting below.
      /// </summary>
      static NumberFormatInfo nfi;
      static void CreateNumberFormat()
      {
         if(nfi==null)
         {
            string cultureString = string.Format("{0}-{1}", Instance._language,Instance._region.ToUpper());
            // An unsupported language-region pair falls back to the thread's current culture.
            try{ nfi = new CultureInfo(cultureString, false).NumberFormat; }
            catch(ArgumentException) { nfi = CultureInfo.CurrentCulture.NumberFormat; }
         }
      }
      #endregion LanguageStuff

      /*!
        \return Registry node placed between "Software" and the installation key (always empty)
       */
      static string Wow6432Node
      {
         get
         {
            // Because this is empty, NXRegistryKey yields the same path as __registryKey.
            return "";
         }
      }

      //! Registry Prefix
      static string __registryKey = "Software\\Bellerio\\Capture NX 2";

      //! Registry Value Name
      static string _registryValue = "language";

      //! Default Registry Prefix
      static string NXRegistryKey
      {
         get
         {
            string wow64 = Wow6432Node;
            return string.Format("{0}{1}{2}", "Software", wow64, "\\Bellerio\\Capture NX 2");
         }
      }

      #region Metric

      /*!
        \brief Convert spatial dimensions to current units
       */
      public double convertInchToCurrentCulture(double inch)
      {
         // Metric results are whole millimetres, e.g. 8.5 in -> 215.9 -> 216.
         return _usingMetric ? System.Math.Round(inch * 25.4,0) : inch;
      }

      
      /*!
        \brief Convert spatial dimensions to current units
       */
       public double convertMillimeterToCurrentMeasurement(double millimeter)
      {
         return _usingMetric ? millimeter : millimeter/25.4;
      }

      /*!
        \brief Convert spatial dimensions to User Preznt this mm value in millimeter or inch
       */
      public double convertInchToCurrentMeasurement(double inch)
      {
         return _usingMetric ? System.Math.Round(inch * 25.4,0) : inch;
      }

      /*!
        \brief Convert spatial dimensions
       */
      static public double inchToMillimeter(double inch)
      {
         // Rounded to whole millimetres, so 8.5 -> 216.
         return System.Math.Round(inch * 25.4,0);
      }

      /*!
        \brief Convert spatial dimensions
       */
      static public double inchToCentimeter(double inch)
      {
         // Rounded to the millimetre before dividing, e.g. 8.5 in -> 216 mm -> 21.6 cm.
         return System.Math.Round(inch * 25.4,0) / 10.0;
      }

      /*!
        \brief Convert spatial dimensions
       */
      static public double millimeterToInch(double millimeter)
      {
         // Not rounded, so a round trip drifts: 216 mm -> 8.5039 in.
         return millimeter / 25.4;
      }

      /*!
        \brief Convert spatial dimensions
       */
      static public double centimeterToInch(double centimeter)
      {
         return centimeter * 10.0 / 25.4;
      }

      public unsafe LanguageParser* getLanguageParser()
      {
          return _languageParser;
      }

      public string getStringForMenuId(string key)
      {
         string menu = this.getStringForId(key);
         string shcut = this.getStringForId(key + ".Shortcut").ToUpper();
         // A single & marks a mnemonic in Windows Forms menus, so a literal ampersand has to be
         // doubled.
         if (menu.Contains("&") == true)
         {
            menu = menu.Replace("&", "&&");
         }

         // Only one-character shortcuts get a mnemonic. A missing or longer shortcut leaves the
         // label as it is.
         if (shcut.Length != 1)
            return menu;

           if (this.MenuIsAsianLanguage == true)
         {
            // The mnemonic is appended in parentheses and kept in front of a trailing ellipsis,
            // e.g. "Save..." with S -> "Save(&S)...".
            if (menu.EndsWith("..."))
               menu = string.Format( "{0}(&{1})...", menu.TrimEnd('.'), shcut); 
               else if (menu.EndsWith("…"))
               menu = string.Format( "{0}(&{1})…", menu.Substring(0,menu.Length-1), shcut);
            else
               menu = string.Format( "{0} (&{1})", menu, shcut);
         }
         else
         {
            // A letter at the start of a later word wins, e.g. "Save As" with A -> "Save &As". The
            // search runs on the upper-cased copy and the insert uses the same index in the
            // original text.
            int u = menu.ToUpper().IndexOf(string.Format(" {0}", shcut));
            if (u >= 0)
                menu = menu.Insert(u + 1, "&");
            else
            {
                // Otherwise the first match anywhere is used, e.g. "Open" with O -> "&Open". If
                // there is no match, the label gets no mnemonic.
                u = menu.ToUpper().IndexOf(shcut);
                   if (u >= 0)
                    menu = menu.Insert(u,"&");
            }
         }
         return menu;
      }

      /*!
        \brief Getter for internal language name.
         \return Language name as a string.
       */
      public string Name
      {
         get
         {
            return _language;
         }
      }

      /*!
        \brief Getter for internal region name.
         \return Region name as a string.
       */
      public string Region
      {
         get
         {
            return _region;
         }
      }

      public bool PreferredUnitIsImperial
      {
          set
          {
              // Writes the shared static field, so the change applies to every instance.
              _usingMetric = !value;
          }
          get
          {
              return !_usingMetric;
          }
      }

      public bool IsAsianLanguage
      {
          get
          {
              // Japanese is excluded here but included in MenuIsAsianLanguage.
              if (this._language != "zh" && this._language != "ko")
                  return false;
              return true;
          }
      }

      public bool MenuIsAsianLanguage
      {
          get
          {
              if (this._language != "zh" && this._language != "ja" && this._language != "ko")
                  return false;
              return true;
          }
      }

      public bool IsImperial
      {
         get
         {
            // True when either the region or the language is "en".
            if(this._region != "en" && this._language !="en")
               return false;
            return true;
         }
      }

      /*!
        \brief Provides the appropriate preference name for IO.
       */
      public string getCultureMetric()
      {
         return PreferredUnitIsImperial ? "imperial" : "metric";
      }
      /*!
        \brief Provides the appropriate unit name for IO.
       */
      public string getCultureMetricUnit()
      {
         return PreferredUnitIsImperial ? "inch" : "mm";
      }

      #region IO

      static public double StringToDoubleGeneric(string value)
      {
         // The invariant format always expects '.' as the decimal point, whatever the user's
         // language.
         return double.Parse(value, NumberFormatInfo.InvariantInfo);
      }

      static public string DoubleToStringGeneric(double value, string accurancy)
      {
         return value.ToString(accurancy, NumberFormatInfo.InvariantInfo);
      }

      static public string DoubleToStringSystem(double value, string accurancy)
      {
          NumberFormatInfo nfi;
          // Uses the thread culture, not the language and region stored in this class.
          nfi = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;
          return value.ToString(accurancy, nfi);
      }

      /*!
        \brief Converts a XML string to the intended internal value.
         \param value XML string
         \return Double under the internal language settings.

        Takes into account user settings (language, region) when caching.
       */
      static public double StringToDoubleCurrentCulture(string value)
      {
         CreateNumberFormat();
         return double.Parse(value, nfi);
      }

      /*!
        \brief Converts from a internal value to the intended XML string.
         \param value value to cache
         \param accuracy accuracy to write
         \return XML string

        Takes into account user settings (language, region) when caching.
       */
      static public string DoubleToStringCurrentCulture(double value, string accurancy)
      {
         CreateNumberFormat();
         
         return value.ToString(accurancy, nfi);
      }

      static public string NumberDecimalSeparator
      {
         get
         {
            CreateNumberFormat();
            return nfi.NumberDecimalSeparator;
         }
      }

      #endregion //IO

      #endregion //Metric

      /*!
        Constructor. Takes language and region from the registry value (for example "de-de", or
        "ja" with the language's usual region; English in the United States when it is absent)
        and loads the language file of the language from the Languages folder beside this assembly.
       */
      private unsafe Language()
      {
         string setting = null;
         using (RegistryKey key = Registry.CurrentUser.OpenSubKey(NXRegistryKey))
         {
            if (key != null)
               setting = key.GetValue(_registryValue) as string;
         }
         string[] parts = (setting ?? "en-us").ToLower().Split('-', '_');
         _language = parts[0];
         _region = parts.Length > 1 ? parts[1] : new RegionInfo(CultureInfo.CreateSpecificCulture(parts[0]).Name).TwoLetterISORegionName.ToLower();
         // CodeBase is where the assembly was loaded from, also when it runs from a shadow copy.
         string assembly = new Uri(typeof(Language).Assembly.CodeBase).LocalPath;
         string folder = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(assembly), "Languages");
         _languageParser = Module1.LanguageParser_load(System.IO.Path.Combine(folder, _language + ".xml"));
      }

      /*!
        \brief String of the current language for an id.
         \return The string, or an empty string when the language file has none.
       */
      public unsafe string getStringForId(string key)
      {
         return pelvavio.StringConverter.UnMarshalCharPointer(Module1.LanguageParser_getString(_languageParser, key)) ?? "";
      }

      #region IDisposable Members

      protected virtual void Dispose(bool disposing)
      {
         // Dispose(false) releases nothing.
         if (disposing)
            Cleanup();
      }
      public void Dispose()
      { 
         Dispose(true);
         System.GC.SuppressFinalize(this);
      }

      #endregion
   }
}
