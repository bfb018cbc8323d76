namespace VisulogWeb.Properties {
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string nomMachine {
            get {
                return ((string)(this["nomMachine"]));
            }
            set {
                this["nomMachine"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool isAddresseIp {
            get {
                return ((bool)(this["isAddresseIp"]));
            }
            set {
                this["isAddresseIp"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4000")]
        public int numPortTcp {
            get {
                return ((int)(this["numPortTcp"]));
            }
            set {
                this["numPortTcp"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection listVoiesCtendance {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["listVoiesCtendance"]));
            }
            set {
                this["listVoiesCtendance"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection listVoiesVCourantes {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["listVoiesVCourantes"]));
            }
            set {
                this["listVoiesVCourantes"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string lastConfigName {
            get {
                return ((string)(this["lastConfigName"]));
            }
            set {
                this["lastConfigName"] = value;
            }
        }

        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection listVoiesFResultats {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["listVoiesFResultats"]));
            }
            set {
                this["listVoiesFResultats"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string appLanguage {
            get {
                return ((string)(this["appLanguage"]));
            }
            set {
                this["appLanguage"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("60")]
        public int globReadingTimeout {
            get {
                return ((int)(this["globReadingTimeout"]));
            }
            set {
                this["globReadingTimeout"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public double unitReadingTimeout {
            get {
                return ((double)(this["unitReadingTimeout"]));
            }
            set {
                this["unitReadingTimeout"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("15")]
        public float printHorzMarge {
            get {
                return ((float)(this["printHorzMarge"]));
            }
            set {
                this["printHorzMarge"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("15")]
        public float printVertMarge {
            get {
                return ((float)(this["printVertMarge"]));
            }
            set {
                this["printVertMarge"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public byte cmdFilteringLevel {
            get {
                return ((byte)(this["cmdFilteringLevel"]));
            }
            set {
                this["cmdFilteringLevel"] = value;
            }
        }
    }
}
