/*
 * Typed program preferences stored through ApplicationSettingsBase. Each property reads and writes
 * the setting whose name it passes to the indexer, and the DefaultSettingValue text, converted to
 * the property's type, applies until a value is saved. UpdateAddress is application-scoped and has
 * no setter, so Save() never writes it.
 */
using System.Configuration;

namespace PhotoSun_13.Properties
{
    // Program preferences. Language is "" until the first-run dialog stores a culture name.
    // User-scoped values are written by Save() under the user's profile and read back on the next start.
    public sealed class Preferences : ApplicationSettingsBase
    {
        /// <summary>
        /// Created once, when the class is first used. Synchronized wraps it so that every caller
        /// shares one thread-safe instance.
        /// </summary>
        private static Preferences defaultInstance = (Preferences)Synchronized(new Preferences());
        public static Preferences Default { get { return defaultInstance; } }

        /// <summary>
        /// The indexer name must match the property name exactly; an unknown name throws
        /// SettingsPropertyNotFoundException, and the cast needs the stored value to be a bool.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool material { get { return (bool)this["material"]; } set { this["material"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string Language { get { return (string)this["Language"]; } set { this["Language"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowMenu { get { return (bool)this["ShowMenu"]; } set { this["ShowMenu"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowToolbar { get { return (bool)this["ShowToolbar"]; } set { this["ShowToolbar"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool PreviewPanel { get { return (bool)this["PreviewPanel"]; } set { this["PreviewPanel"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool HistoryPanel { get { return (bool)this["HistoryPanel"]; } set { this["HistoryPanel"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ImageFilePanel { get { return (bool)this["ImageFilePanel"]; } set { this["ImageFilePanel"] = value; } }

        /// <summary>
        /// Defaults to on, so a new user's profile checks for updates until the option is turned
        /// off and saved.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool AutomaticlyCheckUpdate { get { return (bool)this["AutomaticlyCheckUpdate"]; } set { this["AutomaticlyCheckUpdate"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool ShowSplashScreen { get { return (bool)this["ShowSplashScreen"]; } set { this["ShowSplashScreen"] = value; } }

        // Where Updates() reads the newest version number (first line) and its download page (second line).
        [ApplicationScopedSetting, DefaultSettingValue("http://127.0.0.1:8000/version.txt")]
        public string UpdateAddress { get { return (string)this["UpdateAddress"]; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool donate { get { return (bool)this["donate"]; } set { this["donate"] = value; } }
    }
}
