/*
 * Typed access to the application's settings. Its single shared instance stores the user-scoped
 * Programs path list, which SaveManager writes and reads.
 */
namespace REngineer_Panel.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.6.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the instance so that access from several threads is serialized, and
        /// Default hands out this one object.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.Specialized.StringCollection Programs {
            get {
                // LoadPrograms guards against a null value from this getter.
                return ((global::System.Collections.Specialized.StringCollection)(this["Programs"]));
            }
            set {
                // Assigning a value changes only the in-memory setting; SaveManager then calls
                // Save to write it to the user's configuration file.
                this["Programs"] = value;
            }
        }
    }
}
