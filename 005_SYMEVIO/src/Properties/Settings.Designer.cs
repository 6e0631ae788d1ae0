namespace SYMEVIO.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        // Mono saves a value still at its default as empty, and a string setting then reads back empty;
        // setting each value to itself makes Mono save the value.
        public override void Save() {
            foreach (global::System.Configuration.SettingsPropertyValue value in this.PropertyValues) value.PropertyValue = value.PropertyValue;
            base.Save();
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LanguageID {
            get {
                return ((int)(this["LanguageID"]));
            }
            set {
                this["LanguageID"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LanguageUseSanskrit {
            get {
                return ((bool)(this["LanguageUseSanskrit"]));
            }
            set {
                this["LanguageUseSanskrit"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowAgainGrahaVisual {
            get {
                return ((bool)(this["ShowAgainGrahaVisual"]));
            }
            set {
                this["ShowAgainGrahaVisual"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowAgainWelcomeForm {
            get {
                return ((bool)(this["ShowAgainWelcomeForm"]));
            }
            set {
                this["ShowAgainWelcomeForm"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowStartPage {
            get {
                return ((bool)(this["ShowStartPage"]));
            }
            set {
                this["ShowStartPage"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool GrahaColoredRank {
            get {
                return ((bool)(this["GrahaColoredRank"]));
            }
            set {
                this["GrahaColoredRank"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool KundaliDrawBorder {
            get {
                return ((bool)(this["KundaliDrawBorder"]));
            }
            set {
                this["KundaliDrawBorder"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Show5AvasthaOnGrahas {
            get {
                return ((bool)(this["Show5AvasthaOnGrahas"]));
            }
            set {
                this["Show5AvasthaOnGrahas"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ShowDegOnGrahas {
            get {
                return ((bool)(this["ShowDegOnGrahas"]));
            }
            set {
                this["ShowDegOnGrahas"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SmoothFonts {
            get {
                return ((bool)(this["SmoothFonts"]));
            }
            set {
                this["SmoothFonts"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool GrahaTooltips {
            get {
                return ((bool)(this["GrahaTooltips"]));
            }
            set {
                this["GrahaTooltips"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int KundaliDrawStyle {
            get {
                return ((int)(this["KundaliDrawStyle"]));
            }
            set {
                this["KundaliDrawStyle"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public byte ToolFormOpacity {
            get {
                return ((byte)(this["ToolFormOpacity"]));
            }
            set {
                this["ToolFormOpacity"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int BTRTestKundalis {
            get {
                return ((int)(this["BTRTestKundalis"]));
            }
            set {
                this["BTRTestKundalis"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Microsoft Sans Serif")]
        public string GridFontName {
            get {
                return ((string)(this["GridFontName"]));
            }
            set {
                this["GridFontName"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8.25")]
        public float GridFontSize {
            get {
                return ((float)(this["GridFontSize"]));
            }
            set {
                this["GridFontSize"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Microsoft Sans Serif")]
        public string DashasFontName {
            get {
                return ((string)(this["DashasFontName"]));
            }
            set {
                this["DashasFontName"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8.25")]
        public float DashasFontSize {
            get {
                return ((float)(this["DashasFontSize"]));
            }
            set {
                this["DashasFontSize"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastWindows {
            get {
                return ((string)(this["LastWindows"]));
            }
            set {
                this["LastWindows"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FormRect {
            get {
                return ((string)(this["FormRect"]));
            }
            set {
                this["FormRect"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool FormIsMaximized {
            get {
                return ((bool)(this["FormIsMaximized"]));
            }
            set {
                this["FormIsMaximized"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://www.vendor.example.de/")]
        public string BrowserHomeAdress {
            get {
                return ((string)(this["BrowserHomeAdress"]));
            }
            set {
                this["BrowserHomeAdress"] = value;
            }
        }
    }
}
