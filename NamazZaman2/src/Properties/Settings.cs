/*
 * Exposes one shared application-settings object through Default; the class declares no settings
 * of its own.
 */
namespace Namaz_Zamanı2.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {

        public Settings()
        {

        }

        public static Properties.Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        
        /// <summary>
        /// Synchronized wraps the instance so property access is locked, and every caller of
        /// Default shares it.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.SettingsBase.Synchronized(new Settings())));
    }
}
