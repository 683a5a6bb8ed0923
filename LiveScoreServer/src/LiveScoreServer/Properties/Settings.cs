/*
 * Gives typed access to three user-scoped values through ApplicationSettingsBase. The values are
 * read and written through the base indexer, and each attribute's text default applies until the
 * user has stored a value.
 */
using System.Configuration;

namespace LiveScoreServer.Properties
{
    /// <summary>
    /// The user's scoreboard placement and zoom, kept by the .NET settings system in user.config.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that access from several threads is serialized.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// The default "100" is converted to the property's double type.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("100")]
        public double scoreboard_zoom
        {
            // The indexer key must equal the property name, and the cast must match the declared
            // type, or the get fails.
            get { return (double)this["scoreboard_zoom"]; }
            set { this["scoreboard_zoom"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int scoreboard_pos_x
        {
            get { return (int)this["scoreboard_pos_x"]; }
            set { this["scoreboard_pos_x"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int scoreboard_pos_y
        {
            get { return (int)this["scoreboard_pos_y"]; }
            set { this["scoreboard_pos_y"] = value; }
        }
    }
}
