// The stored setting groups that Code/AppSettings.cs reads and writes, kept by PortableSettingsProvider.
// Defaults are the values AppSettings and the engine start with.
namespace MathPadUI {

    /// <summary>
    /// Display and formatting settings. Each property reads and writes a per-user value through the
    /// base class indexer, keyed by the property's own name.
    /// </summary>
    internal sealed class View : global::System.Configuration.ApplicationSettingsBase {

        /// <summary>
        /// Synchronized wraps the instance so that access from several threads is serialized, and
        /// Default always hands out this one wrapper.
        /// </summary>
        private static View defaultInstance = ((View)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new View())));

        /// <summary>
        /// Every reader that goes through Default shares one set of loaded values, so a change made
        /// in one place is seen everywhere even before it is saved.
        /// </summary>
        public static View Default {
            get {
                return defaultInstance;
            }
        }

        /// <summary>
        /// The default text is returned until a value is stored. PortableSettingsProvider then
        /// keeps the value in an element named after the property, inside the element for this
        /// class.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Light")]
        public string ColorTheme {
            get {
                // The key must match the property name exactly, because the base indexer looks
                // settings up by that name. Renaming the property also renames its stored element,
                // so a value saved under the old name reads as the default.
                return ((string)(this["ColorTheme"]));
            }
            set {
                // Setting a value changes only the loaded copy. It reaches the settings file when
                // Save hands all values to the provider.
                this["ColorTheme"] = value;
            }
        }

        /// <summary>
        /// The default text "True" is converted to the property's bool type, so the getter's cast
        /// unboxes a bool.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool IsTwoColors {
            get {
                return ((bool)(this["IsTwoColors"]));
            }
            set {
                this["IsTwoColors"] = value;
            }
        }

        /// <summary>
        /// A free-form string; this class does not limit it to particular values.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Small")]
        public string MinWindowSize {
            get {
                return ((string)(this["MinWindowSize"]));
            }
            set {
                this["MinWindowSize"] = value;
            }
        }

        /// <summary>
        /// The default text "400" is parsed to the int 400 before the getter casts it.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("400")]
        public int InitialHeight {
            get {
                return ((int)(this["InitialHeight"]));
            }
            set {
                this["InitialHeight"] = value;
            }
        }

        /// <summary>
        /// Stored under the element FontSize in this group's element, as text that converts back to
        /// int when loaded.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("16")]
        public int FontSize {
            get {
                return ((int)(this["FontSize"]));
            }
            set {
                this["FontSize"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TopMost {
            get {
                return ((bool)(this["TopMost"]));
            }
            set {
                this["TopMost"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowMainMenu {
            get {
                return ((bool)(this["ShowMainMenu"]));
            }
            set {
                this["ShowMainMenu"] = value;
            }
        }

        /// <summary>
        /// ShowStatusBar is the one display flag in this class whose default is false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ShowStatusBar {
            get {
                return ((bool)(this["ShowStatusBar"]));
            }
            set {
                this["ShowStatusBar"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AutoSize {
            get {
                return ((bool)(this["AutoSize"]));
            }
            set {
                this["AutoSize"] = value;
            }
        }

        /// <summary>
        /// Kept as a string, so any text can be saved; this class does not check it against a set
        /// of modes.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Chop")]
        public string RoundMode {
            get {
                return ((string)(this["RoundMode"]));
            }
            set {
                this["RoundMode"] = value;
            }
        }

        /// <summary>
        /// An int with default 6; no range is enforced here, so any int value is stored as given.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("6")]
        public int RoundPrecision {
            get {
                return ((int)(this["RoundPrecision"]));
            }
            set {
                this["RoundPrecision"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UseCommas {
            get {
                return ((bool)(this["UseCommas"]));
            }
            set {
                this["UseCommas"] = value;
            }
        }

        /// <summary>
        /// The default text "1E-06" is parsed as the double 0.000001.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1E-06")]
        public double DecimalToFractionAllowableError {
            get {
                return ((double)(this["DecimalToFractionAllowableError"]));
            }
            set {
                this["DecimalToFractionAllowableError"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool DoSimplifyOutputUnitName {
            get {
                return ((bool)(this["DoSimplifyOutputUnitName"]));
            }
            set {
                this["DoSimplifyOutputUnitName"] = value;
            }
        }

        /// <summary>
        /// The key setting is a string, so any text can be saved here, not only a single character.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("∗")]
        public string AsteriskKey {
            get {
                return ((string)(this["AsteriskKey"]));
            }
            set {
                this["AsteriskKey"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("/")]
        public string ForwardSlashKey {
            get {
                return ((string)(this["ForwardSlashKey"]));
            }
            set {
                this["ForwardSlashKey"] = value;
            }
        }
    }

    /// <summary>
    /// Settings that govern expression parsing. The four flags start false and ScopeDirection
    /// starts as "Upward".
    /// </summary>
    internal sealed class Math : global::System.Configuration.ApplicationSettingsBase {

        /// <summary>
        /// Uses the same single synchronized instance as View. Because this group is its own class,
        /// its values are stored under a separate element in the settings file.
        /// </summary>
        private static Math defaultInstance = ((Math)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Math())));

        public static Math Default {
            get {
                return defaultInstance;
            }
        }

        /// <summary>
        /// Saved as the text "True" or "False" and converted back to bool on load.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CaretSymbolIsXor {
            get {
                return ((bool)(this["CaretSymbolIsXor"]));
            }
            set {
                this["CaretSymbolIsXor"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool PrioritizeImplicitMultiplication {
            get {
                return ((bool)(this["PrioritizeImplicitMultiplication"]));
            }
            set {
                this["PrioritizeImplicitMultiplication"] = value;
            }
        }

        /// <summary>
        /// The prioritize flags are independent, and this class lets any combination of them be
        /// true at once.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool PrioritizeDivision {
            get {
                return ((bool)(this["PrioritizeDivision"]));
            }
            set {
                this["PrioritizeDivision"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool PrioritizeNegation {
            get {
                return ((bool)(this["PrioritizeNegation"]));
            }
            set {
                this["PrioritizeNegation"] = value;
            }
        }

        /// <summary>
        /// Stored as a plain string; this class does not restrict which values may be saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Upward")]
        public string ScopeDirection {
            get {
                return ((string)(this["ScopeDirection"]));
            }
            set {
                this["ScopeDirection"] = value;
            }
        }
    }

    /// <summary>
    /// A group with a single flag. As a separate class, its stored value sits apart from the View
    /// and Math groups.
    /// </summary>
    internal sealed class Other : global::System.Configuration.ApplicationSettingsBase {

        /// <summary>
        /// Same single synchronized instance pattern as the other groups.
        /// </summary>
        private static Other defaultInstance = ((Other)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Other())));

        public static Other Default {
            get {
                return defaultInstance;
            }
        }

        /// <summary>
        /// Reads as false until a user value is stored, and after Reset drops this group's element.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool InsertAns {
            get {
                return ((bool)(this["InsertAns"]));
            }
            set {
                this["InsertAns"] = value;
            }
        }
    }
}
