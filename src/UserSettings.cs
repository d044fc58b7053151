/*
 * Keeps the app's settings in the .NET ApplicationSettingsBase store. The per-user values (work
 * and rest times, mode20, looping and language) can be changed and saved, and the English and
 * Spanish interface texts are read-only. Each property reads or writes the base indexer under a
 * key equal to its own name. When no stored value exists, the string in DefaultSettingValue is
 * converted to the property's type. Callers share the single Default instance, and the tests reach
 * these values through AppConfigManager and call Reload to re-read what was stored.
 */
using System.Configuration;

namespace EyeCare4Us {
    /// <summary>
    /// Configuraciones persistentes del usuario y textos de la aplicación (.NET settings)
    /// </summary>
    internal sealed class UserSettings : ApplicationSettingsBase {
        /// <summary>
        /// Built once when the type is first used and shared by every caller, so a value set
        /// through one reference is seen through all of them.
        /// </summary>
        private static UserSettings defaultInstance = new UserSettings();

        /// <summary>
        /// Instancia única de las configuraciones
        /// </summary>
        public static UserSettings Default {
            get { return defaultInstance; }
        }

        #region Configuraciones del usuario

        /// <summary>
        /// User-scoped values start from their default and are kept for the user only after Save on
        /// the base class; a setter alone changes just the value held in memory.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("1200")]
        public int workingTime {
            // The key must match the property name exactly, or the base class finds no such
            // setting; the cast unboxes the value the base class has already converted to int.
            get { return (int)this["workingTime"]; }
            set { this["workingTime"] = value; }
        }

        /// <summary>
        /// Together with workingTime, these defaults of 1200 and 20 are the same values the tests
        /// expect AppConfigManager to report while mode20 is on.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("20")]
        public int restTime {
            get { return (int)this["restTime"]; }
            set { this["restTime"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool mode20 {
            get { return (bool)this["mode20"]; }
            set { this["mode20"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool loop {
            get { return (bool)this["loop"]; }
            set { this["loop"] = value; }
        }

        /// <summary>
        /// Stored as a display name. Per the tests, only the exact text Español selects the ES_
        /// strings, so this default and any other value, even one differing only in letter case,
        /// give the EN_ ones.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("English")]
        public string language {
            get { return (string)this["language"]; }
            set { this["language"] = value; }
        }

        #endregion

        #region Textos en la aplicación

        /// <summary>
        /// Application-scoped texts have no setter and the base class does not save this scope, so
        /// they come only from the configuration file or these defaults.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("Play")]
        public string EN_play {
            get { return (string)this["EN_play"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("Restart")]
        public string EN_restart {
            get { return (string)this["EN_restart"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("Customize")]
        public string EN_customize {
            get { return (string)this["EN_customize"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("Custom")]
        public string EN_custom {
            get { return (string)this["EN_custom"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("Working time")]
        public string EN_workingTime {
            get { return (string)this["EN_workingTime"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("Rest time")]
        public string EN_restTime {
            get { return (string)this["EN_restTime"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("minutes")]
        public string EN_minutes {
            get { return (string)this["EN_minutes"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("Language")]
        public string EN_language {
            get { return (string)this["EN_language"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("Pause")]
        public string EN_pause {
            get { return (string)this["EN_pause"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("Continue")]
        public string EN_continue {
            get { return (string)this["EN_continue"]; }
        }

        /// <summary>
        /// The key keeps the spelling trayBallonTipText, so renaming the property means renaming
        /// the string inside the getter too.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("Time to rest your eyes")]
        public string EN_trayBallonTipText {
            get { return (string)this["EN_trayBallonTipText"]; }
        }

        /// <summary>
        /// Each EN_ text has an ES_ twin with the same suffix, and a new text needs both so that
        /// either language finds it.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("Iniciar")]
        public string ES_play {
            get { return (string)this["ES_play"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("Reiniciar")]
        public string ES_restart {
            get { return (string)this["ES_restart"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("Personalizar")]
        public string ES_customize {
            get { return (string)this["ES_customize"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("Personalizado")]
        public string ES_custom {
            get { return (string)this["ES_custom"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("Tiempo de trabajo")]
        public string ES_workingTime {
            get { return (string)this["ES_workingTime"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("Tiempo de descanso")]
        public string ES_restTime {
            get { return (string)this["ES_restTime"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("minutos")]
        public string ES_minutes {
            get { return (string)this["ES_minutes"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("Idioma")]
        public string ES_language {
            get { return (string)this["ES_language"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("Pausa")]
        public string ES_pause {
            get { return (string)this["ES_pause"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("Continuar")]
        public string ES_continue {
            get { return (string)this["ES_continue"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("Es hora de descansar la vista")]
        public string ES_trayBallonTipText {
            get { return (string)this["ES_trayBallonTipText"]; }
        }

        #endregion
    }
}
