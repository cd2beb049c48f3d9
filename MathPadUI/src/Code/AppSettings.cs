/*
 * Holds the calculator's user options in memory and moves them to and from the four persisted
 * settings stores. SettingsHQ.LoadSettings copies stored values into its AppSettings and
 * ViewSettings objects, and also into static switches of the math engine and OtherSettings.
 * SaveSettings copies them back and then persists every store. Several settings are stored as
 * text, so the static conversion helpers turn saved strings into enums, colors, visibility and
 * window sizes. ResetToDefault clears the stores and the in-memory objects, then reloads so that
 * the engine statics pick up the defaults too.
 */
using AppCore;
using MathEngine;
using MathEngine.Eval;
using System;
using System.Globalization;
using System.Windows;

namespace MathPadUI.Code
{
    /// <summary>
    /// Window and appearance options kept as plain public fields, with the initializers serving as
    /// defaults. Reset writes the same values as these initializers for the fields it lists, so the
    /// two must be kept in step when a default changes.
    /// </summary>
    public class AppSettings
    {
        public bool AutoloadLastSession = false;

        public string ColorTheme = "Light";
        public bool IsTwoColors = true;

        /// <summary>
        /// Read by WindowSizeStringToInt: "Small" gives a minimum of 400, "Medium" gives 575, and
        /// any other text gives 650.
        /// </summary>
        public string MinWindowSize = "Small";
        public int FontSize = 16;

        public bool Topmost = true;
        public bool ShowMainMenu = true;
        public bool ShowStatusBar;
        /// <summary>
        /// When true, SizeToContentFromBool turns this into SizeToContent.Width, so only the width
        /// follows the content.
        /// </summary>
        public bool AutoSize = true;
        public int InitialHeight = 400;

        public bool AutoSave = true;
        /// <summary>
        /// Readonly, so every instance keeps this value, clones included. Neither Reset nor the
        /// settings stores touch it.
        /// </summary>
        public readonly int AutoSaveTime = 20;

        public AppSettings()
        {

        }

        /// <summary>
        /// Returns a separate instance. Every field is a bool, an int or an immutable string, so
        /// changing the copy never changes the original.
        /// </summary>
        public AppSettings Clone()
        {
            return new AppSettings
            {
                ColorTheme = this.ColorTheme,
                IsTwoColors = this.IsTwoColors,
                MinWindowSize = this.MinWindowSize,
                FontSize = this.FontSize,
                Topmost = this.Topmost,
                ShowMainMenu = this.ShowMainMenu,
                ShowStatusBar = this.ShowStatusBar,
                AutoSize = this.AutoSize,
                AutoloadLastSession = this.AutoloadLastSession,
                InitialHeight = this.InitialHeight
            };
        }

        public void Reset()
        {
            AutoloadLastSession = false;
            ColorTheme = "Light";
            IsTwoColors = true;
            MinWindowSize = "Small";
            FontSize = 16;
            Topmost = true;
            ShowMainMenu = true;
            ShowStatusBar = false;
            AutoSize = true;
            InitialHeight = 400;
        }
    }

    [Serializable]
    public static class OtherSettings
    {
        /// <summary>
        /// A process-wide flag. LoadSettings fills it from the Other store and SaveSettings writes
        /// it back.
        /// </summary>
        public static bool InsertAns { get; set; }

        public static void SetToDefaults()
        {
            InsertAns = false;
        }
    }

    public class SettingsHQ
    {
        /// <summary>
        /// Created here with their defaults. LoadSettings overwrites them with stored values, so
        /// read them only after LoadSettings has run.
        /// </summary>
        public AppSettings App = new AppSettings();
        public ViewSettings View = new ViewSettings();

        /// <summary>
        /// Reads the stores group by group. A conversion can throw, for example RoundModeFromString
        /// on unknown text or DateTime.Parse on malformed text. Any group already read before the
        /// throw stays applied.
        /// </summary>
        public void LoadSettings()
        {
            // App
            App.AutoloadLastSession = MathPadUI.Properties.Settings.Default.AutoloadLastSession;

            App.ColorTheme = MathPadUI.View.Default.ColorTheme;
            App.IsTwoColors = MathPadUI.View.Default.IsTwoColors;
            App.MinWindowSize = MathPadUI.View.Default.MinWindowSize;
            App.InitialHeight = MathPadUI.View.Default.InitialHeight;
            App.FontSize = MathPadUI.View.Default.FontSize;

            App.Topmost = MathPadUI.View.Default.TopMost;
            App.ShowMainMenu = MathPadUI.View.Default.ShowMainMenu;
            App.ShowStatusBar = MathPadUI.View.Default.ShowStatusBar;
            App.AutoSize = MathPadUI.View.Default.AutoSize;

            // View
            View.RoundMode = RoundModeFromString(MathPadUI.View.Default.RoundMode);
            View.RoundPrecision = MathPadUI.View.Default.RoundPrecision;
            View.UseCommas = MathPadUI.View.Default.UseCommas;

            // These engine values have no field in App or View. The static members are set
            // directly, which is why SaveSettings reads them back from the engine.
            MathEngine.Functions.ConvertToFraction.AllowableError = MathPadUI.View.Default.DecimalToFractionAllowableError;
            MathEngine.UnitModule.QuantityTool.DoSimplifyOutputUnitName = MathPadUI.View.Default.DoSimplifyOutputUnitName;

            View.AsteriskKey = MathPadUI.View.Default.AsteriskKey;
            View.ForwardSlashKey = MathPadUI.View.Default.ForwardSlashKey;

            // Math
            MathEngine.Eval.Lex1.CaretSymbolIsXor    = MathPadUI.Math.Default.CaretSymbolIsXor;
            MathEngine.MathSettings.PrioritizeImplicitMultiplication = MathPadUI.Math.Default.PrioritizeImplicitMultiplication;
            MathEngine.MathSettings.PrioritizeDivision               = MathPadUI.Math.Default.PrioritizeDivision;
            MathEngine.MathSettings.PrioritizeNegation               = MathPadUI.Math.Default.PrioritizeNegation;
            // The stored text goes through ScopeDirectionStringToEnum, so an empty, null or
            // unknown value throws here and the loads after it do not run.
            MathEngine.MathSettings.ScopeDirection                           = ScopeDirectionStringToEnum(MathPadUI.Math.Default.ScopeDirection);

            // Other
            OtherSettings.InsertAns = MathPadUI.Other.Default.InsertAns;

            // Data
            MathEngine.DataSettings.EnableCurrencyUnits = MathPadUI.Properties.Settings.Default.EnableCurrencyUnits;

            // An empty string means no download time was stored, and the engine value is left
            // unchanged. Non-empty text is parsed in the invariant culture it is saved in.
            var datetime_string = MathPadUI.Properties.Settings.Default.LastForexFileDownloadTime;
            if (datetime_string != "")
                MathEngine.DataSettings.LastForexFileDownloadTime = DateTime.Parse(datetime_string, CultureInfo.InvariantCulture);

            datetime_string = MathPadUI.Properties.Settings.Default.LastCryptoExchangeRatesFileDownloadTime;
            if (datetime_string != "")
                MathEngine.DataSettings.LastCryptoFileDownloadTime = DateTime.Parse(datetime_string, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Copies every value into its store first and calls Save on the stores only afterwards. An
        /// exception while copying therefore leaves nothing persisted.
        /// </summary>
        public void SaveSettings()
        {
            // Save to Properties
            {
                // App Settings
                MathPadUI.Properties.Settings.Default.AutoloadLastSession = App.AutoloadLastSession;

                MathPadUI.View.Default.ColorTheme = App.ColorTheme;
                MathPadUI.View.Default.IsTwoColors = App.IsTwoColors;
                MathPadUI.View.Default.FontSize = App.FontSize;
                MathPadUI.View.Default.MinWindowSize = App.MinWindowSize;
                MathPadUI.View.Default.InitialHeight = App.InitialHeight;

                MathPadUI.View.Default.TopMost = App.Topmost;
                MathPadUI.View.Default.ShowMainMenu = App.ShowMainMenu;
                MathPadUI.View.Default.ShowStatusBar = App.ShowStatusBar;
                MathPadUI.View.Default.AutoSize = App.AutoSize;

                // View Settings
                MathPadUI.View.Default.RoundMode = View.RoundMode.ToString();
                MathPadUI.View.Default.RoundPrecision = View.RoundPrecision;
                MathPadUI.View.Default.UseCommas = View.UseCommas;

                MathPadUI.View.Default.DecimalToFractionAllowableError = MathEngine.Functions.ConvertToFraction.AllowableError;
                MathPadUI.View.Default.DoSimplifyOutputUnitName = MathEngine.UnitModule.QuantityTool.DoSimplifyOutputUnitName;

                MathPadUI.View.Default.AsteriskKey = View.AsteriskKey;
                MathPadUI.View.Default.ForwardSlashKey = View.ForwardSlashKey;

                // Math Settings
                MathPadUI.Math.Default.CaretSymbolIsXor                  = MathEngine.Eval.Lex1.CaretSymbolIsXor;
                MathPadUI.Math.Default.PrioritizeImplicitMultiplication  = MathEngine.MathSettings.PrioritizeImplicitMultiplication;
                MathPadUI.Math.Default.PrioritizeDivision                = MathEngine.MathSettings.PrioritizeDivision;
                MathPadUI.Math.Default.PrioritizeNegation                = MathEngine.MathSettings.PrioritizeNegation;
                // Enum values are written as their names. ScopeDirection.Upward becomes "Upward",
                // which equals ValueStr.Upward, so ScopeDirectionStringToEnum can read it back.
                // RoundMode is stored the same way and is read back by RoundModeFromString.
                MathPadUI.Math.Default.ScopeDirection                    = MathEngine.MathSettings.ScopeDirection.ToString();

                // Other
                MathPadUI.Other.Default.InsertAns = OtherSettings.InsertAns;

                // Data
                MathPadUI.Properties.Settings.Default.EnableCurrencyUnits = MathEngine.DataSettings.EnableCurrencyUnits;
                // A time never downloaded is saved as an empty string. A time is written in the
                // invariant culture, so it reads back the same under any regional format.
                MathPadUI.Properties.Settings.Default.LastForexFileDownloadTime = MathEngine.DataSettings.LastForexFileDownloadTime?.ToString(CultureInfo.InvariantCulture) ?? "";
                MathPadUI.Properties.Settings.Default.LastCryptoExchangeRatesFileDownloadTime = MathEngine.DataSettings.LastCryptoFileDownloadTime?.ToString(CultureInfo.InvariantCulture) ?? "";
            }

            // Save Properties
            {
                // Each store persists on its own, so all four calls are needed for every value
                // copied above to be kept.
                MathPadUI.Properties.Settings.Default.Save();
                MathPadUI.Math.Default.Save();
                MathPadUI.View.Default.Save();
                MathPadUI.Other.Default.Save();
            }
        }

        #region Conversion Methods
        /// <summary>
        /// Matches the text exactly and is case-sensitive. An empty string and null each throw
        /// ArgumentNullException with their own message. Any other unknown text throws
        /// NotSupportedException.
        /// </summary>
        public static ScopeDirection ScopeDirectionStringToEnum(string direction)
        {
            switch (direction)
            {
                case ValueStr.Upward: return ScopeDirection.Upward;
                case ValueStr.Downward: return ScopeDirection.Downward;
                case "": throw new ArgumentNullException("Scope Setting: Specified direction was an empty string.");
                case null: throw new ArgumentNullException("Scope Setting: Specified direction was null.");
                default: throw new NotSupportedException("Scope Setting: Specified direction is not supported or mispelled.");
            }
        }

        /// <summary>
        /// An exact, case-sensitive match, so "dark" or "Slate Gray 1" throw. ColorNameToHex
        /// differs because it strips spaces before matching.
        /// </summary>
        public static ColorName ColorStringToEnum(string color)
        {
            switch (color)
            {
                case "Light": return ColorName.Light;
                case "Dark": return ColorName.Dark;

                case "SlateGray1": return ColorName.SlateGray1;
                case "SlateGray2": return ColorName.SlateGray2;
                case "SlateGray3": return ColorName.SlateGray3;
                case "Pink": return ColorName.Pink;
                case "Orange": return ColorName.Orange;
                case "Green": return ColorName.Green;
                case "Green2": return ColorName.Green2;
                case "RoyalBlue": return ColorName.RoyalBlue;
                case "SkyBlue": return ColorName.SkyBlue;
                case "Orchid": return ColorName.Orchid;
                case "Violet": return ColorName.Violet;
                case "White": return ColorName.White;
                case "Black": return ColorName.Black;

                default:
                    throw new NotSupportedException("Color not supported or string not recognized.");
            }
        }

        /// <summary>
        /// Lower-cases the input first, so "Visible", "VISIBLE" and "visible" all give
        /// Visibility.Visible. A null argument fails on ToLower before the switch is reached.
        /// </summary>
        public static Visibility VisiblitySettingFromString(string visibility)
        {
            visibility = visibility.ToLower();
            switch (visibility)
            {
                case "collapsed":
                    return Visibility.Collapsed;

                case "visible":
                    return Visibility.Visible;

                default:
                    throw new NotSupportedException("Visiblity state not supported or mispelled string.");
            }
        }

        public static Visibility VisiblitySettingFromBool(bool visible)
        {
            if (visible)
                return Visibility.Visible;
            else
                return Visibility.Collapsed;
        }

        /// <summary>
        /// True gives SizeToContent.Width, so the window widens with its content while the height
        /// stays manual. False gives Manual for both.
        /// </summary>
        public static System.Windows.SizeToContent SizeToContentFromBool(bool autosize)
        {
            if (autosize)
                return System.Windows.SizeToContent.Width;
            else
                return System.Windows.SizeToContent.Manual;
        }

        /// <summary>
        /// Accepts only "Off", "Chop" and "Round", exactly as written. These are the names
        /// RoundMode.ToString produces in SaveSettings.
        /// </summary>
        public static RoundMode RoundModeFromString(string mode)
        {
            switch (mode)
            {
                case ValueStr.Off: return RoundMode.Off;
                case ValueStr.Chop: return RoundMode.Chop;
                case ValueStr.Round: return RoundMode.Round;

                default:
                    throw new NotSupportedException("Round mode not supported or string not recognized.");
            }
        }

        /// <summary>
        /// Any value other than Upward maps to "Downward". Unlike the reverse conversion, this one
        /// never throws.
        /// </summary>
        public static string ScopeDirectionEnumToString(ScopeDirection direction)
        {
            if (direction == ScopeDirection.Upward)
                return ValueStr.Upward;

            return ValueStr.Downward;
        }

        /// <summary>
        /// Spaces are removed before matching, so "Royal Blue" finds the "RoyalBlue" entry. An
        /// unknown name returns null instead of throwing, and a null argument fails on Replace.
        /// </summary>
        public static string ColorNameToHex(string color)
        {
            string hex = null;
            color = color.Replace(" ", string.Empty);

            switch (color)
            {
                case "SlateGray1": hex = "#f9f9ff"; break;
                case "SlateGray2": hex = "#aabbcc"; break;
                case "SlateGray3": hex = "#778899"; break;
                case "Pink": hex = "#ffc0cb"; break;
                case "Orange": hex = "#ffa500"; break;
                case "Green": hex = "#00ee00"; break;
                case "Green2": hex = "#aaffaa"; break;
                case "RoyalBlue": hex = "#4876ff"; break;
                case "SkyBlue": hex = "#87ceeb"; break;
                case "Orchid": hex = "#ff83fa"; break;
                case "Violet": hex = "#ee82ee"; break;
                case "White": hex = "#ffffff"; break;
                case "Black": hex = "#000000"; break;
                case "Light": hex = "#ffffff"; break;
                case "Dark": hex = "#000000"; break;
                default: break;
            }

            return hex;
        }

        public static bool IsScopeDirectionSetToDownwards(ScopeDirection direction)
        {
            if (direction == ScopeDirection.Downward)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Any text other than "Small" or "Medium" falls to the default of 650. That includes
        /// "Large", a typo and null.
        /// </summary>
        public static int WindowSizeStringToInt(string size)
        {
            int min;

            switch (size)
            {
                case ValueStr.Small: min = 400; break;
                case ValueStr.Medium: min = 575; break;
                default: min = 650; break; // Equal to Large
            }

            return min;
        }

        #endregion

        /// <summary>
        /// The order of steps matters. The stores are reset first, then the in-memory objects and
        /// the engine data settings. LoadSettings runs last, so App, View and the engine statics it
        /// sets receive the store defaults.
        /// </summary>
        public void ResetToDefault()
        {
            MathPadUI.Properties.Settings.Default.Reset();
            MathPadUI.Math.Default.Reset();
            MathPadUI.View.Default.Reset();
            MathPadUI.Other.Default.Reset();

            App.Reset();
            View.Reset();
            DataSettings.Reset();

            LoadSettings();
        }

        /// <summary>
        /// Text constants matched by the conversion helpers. Changing one also changes which stored
        /// strings those helpers accept.
        /// </summary>
        public static class ValueStr
        {
            // Values and whatnot
            public const string True = "True";
            public const string False = "False";
            public const string On = "On";
            public const string Off = "Off";

            public const string Small = "Small";
            public const string Medium = "Medium";
            public const string Large = "Large";

            public const string Visible = "Visible";
            public const string Collapsed = "Collapsed";

            public const string Round = "Round";
            public const string Chop = "Chop";

            public const string Upward = "Upward";
            public const string Downward = "Downward";
        }
    }
}
