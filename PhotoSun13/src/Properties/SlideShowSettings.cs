using System.Configuration;

namespace PhotoSun_13.Properties
{
    // Slide show options. Delay is how long each picture stays, in milliseconds.
    // User-scoped values are written by Save() under the user's profile and read back on the next start.
    public sealed class SlideShowSettings : ApplicationSettingsBase
    {
        private static SlideShowSettings defaultInstance = (SlideShowSettings)Synchronized(new SlideShowSettings());
        public static SlideShowSettings Default { get { return defaultInstance; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool PlayMusic { get { return (bool)this["PlayMusic"]; } set { this["PlayMusic"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool SetMusicDelay { get { return (bool)this["SetMusicDelay"]; } set { this["SetMusicDelay"] = value; } }

        [UserScopedSetting, DefaultSettingValue("5000")]
        public int Delay { get { return (int)this["Delay"]; } set { this["Delay"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool FullScreen { get { return (bool)this["FullScreen"]; } set { this["FullScreen"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool Replay { get { return (bool)this["Replay"]; } set { this["Replay"] = value; } }
    }
}
