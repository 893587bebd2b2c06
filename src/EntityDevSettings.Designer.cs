namespace EntityServices {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.14.0" +
        ".0")]
    internal sealed partial class EntityDevSettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static EntityDevSettings defaultInstance = ((EntityDevSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new EntityDevSettings())));

        public static EntityDevSettings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Shift4_BypassSslErrors {
            get {
                return ((bool)(this["Shift4_BypassSslErrors"]));
            }
            set {
                this["Shift4_BypassSslErrors"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https")]
        public string Shift4_UrlScheme {
            get {
                return ((string)(this["Shift4_UrlScheme"]));
            }
            set {
                this["Shift4_UrlScheme"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://api.api2cart.com/v1.0/")]
        public string Api2Cart_BaseUrl_v1_0 {
            get {
                return ((string)(this["Api2Cart_BaseUrl_v1_0"]));
            }
            set {
                this["Api2Cart_BaseUrl_v1_0"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://api.api2cart.com/v1.1/")]
        public string Api2Cart_BaseUrl_v1_1 {
            get {
                return ((string)(this["Api2Cart_BaseUrl_v1_1"]));
            }
            set {
                this["Api2Cart_BaseUrl_v1_1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://shopifyapi.24sevencommerce.com/")]
        public string ZendeVo_ApiBaseUrl {
            get {
                return ((string)(this["ZendeVo_ApiBaseUrl"]));
            }
            set {
                this["ZendeVo_ApiBaseUrl"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://beta.retailorbit.com/api/shuttle/upload")]
        public string RetailOrbit_UploadUrl_Sandbox {
            get {
                return ((string)(this["RetailOrbit_UploadUrl_Sandbox"]));
            }
            set {
                this["RetailOrbit_UploadUrl_Sandbox"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://www.retailorbit.com/api/shuttle/upload")]
        public string RetailOrbit_UploadUrl {
            get {
                return ((string)(this["RetailOrbit_UploadUrl"]));
            }
            set {
                this["RetailOrbit_UploadUrl"] = value;
            }
        }
    }
}
