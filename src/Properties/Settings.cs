/*
 * Holds the application's web-service addresses as typed, read-only settings. One synchronized
 * instance is reached through Default, and each property reads the string stored under its own
 * name. The value comes from the application's configuration file, or from the property's
 * DefaultSettingValue when the file has no entry. reg's constructor copies WelveRen_Regs_reg into
 * its Url before any call is made.
 */
namespace zennoLin.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Built once, when the class is first used. The Synchronized wrapper lets several threads
        /// read the settings through the same instance.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        /// <summary>
        /// Every caller shares this one instance, so a value loaded once is seen everywhere.
        /// </summary>
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// Application-scoped and without a setter, so code cannot change it at run time; a
        /// different address means editing the configuration file. The WebServiceUrl marker flags
        /// it as a service endpoint.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8731/WebClock.asmx")]
        public string EyeBet_wClock_WebClock {
            get {
                // The indexer key must match the property name exactly, or the lookup fails at run
                // time instead of at compile time.
                return ((string)(this["EyeBet_wClock_WebClock"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8731/reg.asmx")]
        public string WelveRen_Regs_reg {
            get {
                // The reg client takes its Url from here in its constructor, so editing this entry
                // redirects every validate call.
                return ((string)(this["WelveRen_Regs_reg"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8731/TemplateUpdate.svc")]
        public string WelveRen_TemplateUpdate_TemplateService {
            get {
                return ((string)(this["WelveRen_TemplateUpdate_TemplateService"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8731/lantavio/SUpdate.asmx")]
        public string WelveRen_lantavioUpdate_SUpdate {
            get {
                return ((string)(this["WelveRen_lantavioUpdate_SUpdate"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8731/totozila/SUpdate.asmx")]
        public string WelveRen_sideClasses_totozilaUpdate_SUpdate {
            get {
                return ((string)(this["WelveRen_sideClasses_totozilaUpdate_SUpdate"]));
            }
        }
    }
}
