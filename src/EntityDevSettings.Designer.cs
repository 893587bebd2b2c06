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
    }
}
