/*
 * Static facade over UserSettings.Default that the windows read for timer lengths, flags, language
 * and interface strings. Every setter writes one setting and then persists the whole settings
 * object at once through saveChanges. When mode20 is on, the timing getters return fixed values
 * and ignore the stored custom ones. The Custom getters always return the stored values. Each text
 * getter picks the ES_ or EN_ setting depending on Language.
 */
using System;

namespace EyeCare4Us {
    /// <summary>
    /// Manager de las configuraciones de la aplicación
    /// </summary>
    class AppConfigManager {
        #region vars

        /// <summary>
        /// Cantidad de tiempo, en segundos, en que el usuario estará trabajando
        /// </summary>
        public static int WorkingTime {
            // Returns seconds. With mode20 on, the stored value is ignored and 20 * 60 = 1200 is
            // returned; otherwise the stored workingTime comes back unchanged.
            get { return UserSettings.Default.mode20 ? 20 * 60 : UserSettings.Default.workingTime; }
            set { 
                // This writes the custom value even while mode20 is on, so the getter keeps
                // returning 1200 until mode20 is turned off, and then the new value applies.
                UserSettings.Default.workingTime = value;
                // Each setter saves immediately, so changing three properties in a row writes the
                // settings three times.
                saveChanges();
            }
        }

        /// <summary>
        /// Tiempo de trabajo personalizado establecido por el usuario (no es 20 minutos si el modo 20 está activado)
        /// </summary>
        public static int WorkingTimeCustom {
            // Unlike WorkingTime, this ignores mode20, so the stored custom value can be shown
            // while the 20/20/20 mode overrides it.
            get { return UserSettings.Default.workingTime; }
        }

        /// <summary>
        /// Cantidad de tiempo, en segundos, en que el usuario estará en descanso
        /// </summary>
        public static int RestTime {
            // With mode20 on, the rest period is a fixed 20 seconds; otherwise the stored restTime
            // in seconds is returned.
            get { return UserSettings.Default.mode20 ? 20 : UserSettings.Default.restTime; }
            set { 
                UserSettings.Default.restTime = value;
                saveChanges();
            }
        }

        /// <summary>
        /// Returns the stored rest time whatever mode20 says; this is the counterpart of
        /// WorkingTimeCustom.
        /// </summary>
        public static int RestTimeCustom {
            get { return UserSettings.Default.restTime; }
        }

        /// <summary>
        /// Indica si el modo 20/20/20 está activado (20 min, 20 seg, 20 feet)
        /// </summary>
        public static bool Mode20 {
            // Changing this flag changes what WorkingTime and RestTime return without touching the
            // stored custom times.
            get { return UserSettings.Default.mode20; }
            set { 
                UserSettings.Default.mode20 = value;
                saveChanges();
            }
        }

        /// <summary>
        /// Indica si el modo de loop está activado (reiniciar el tiempo de trabajo automáticamente cuando termina un descanso)
        /// </summary>
        public static bool Loop {
            get { return UserSettings.Default.loop; }
            set { 
                UserSettings.Default.loop = value;
                saveChanges();
            }
        }

        /// <summary>
        /// Idioma de la aplicación
        /// </summary>
        public static string Language {
            // The text properties below compare this value against one exact string to pick their
            // language.
            get { return UserSettings.Default.language; }
            set { 
                UserSettings.Default.language = value;
                saveChanges();
            }
        }

        #region Textos en la aplicación

        public static string PlayText {
            get {
                // string.Equals is ordinal and case-sensitive, so only "Español" selects the ES_
                // strings; any other value, such as "español" or "English", falls back to EN_.
                // Every text property below follows the same rule.
                if (Language.Equals("Español"))
                    return UserSettings.Default.ES_play;
                else
                    return UserSettings.Default.EN_play;
            }
        }

        public static string RestartText {
            get {
                if (Language.Equals("Español"))
                    return UserSettings.Default.ES_restart;
                else
                    return UserSettings.Default.EN_restart;
            }
        }

        public static string CustomizeText {
            get {
                if (Language.Equals("Español"))
                    return UserSettings.Default.ES_customize;
                else
                    return UserSettings.Default.EN_customize;
            }
        }

        public static string CustomText {
            get {
                if (Language.Equals("Español"))
                    return UserSettings.Default.ES_custom;
                else
                    return UserSettings.Default.EN_custom;
            }
        }

        public static string WorkingTimeText {
            get {
                if (Language.Equals("Español"))
                    return UserSettings.Default.ES_workingTime;
                else
                    return UserSettings.Default.EN_workingTime;
            }
        }

        public static string RestTimeText {
            get {
                if (Language.Equals("Español"))
                    return UserSettings.Default.ES_restTime;
                else
                    return UserSettings.Default.EN_restTime;
            }
        }

        public static string MinutesText {
            get {
                if (Language.Equals("Español"))
                    return UserSettings.Default.ES_minutes;
                else
                    return UserSettings.Default.EN_minutes;
            }
        }

        public static string LanguageText {
            get {
                if (Language.Equals("Español"))
                    return UserSettings.Default.ES_language;
                else
                    return UserSettings.Default.EN_language;
            }
        }

        public static string PauseText {
            get {
                if (Language.Equals("Español"))
                    return UserSettings.Default.ES_pause;
                else
                    return UserSettings.Default.EN_pause;
            }
        }

        public static string ContinueText {
            get {
                if (Language.Equals("Español"))
                    return UserSettings.Default.ES_continue;
                else
                    return UserSettings.Default.EN_continue;
            }
        }

        public static string TrayBallonTipText {
            get {
                if (Language.Equals("Español"))
                    return UserSettings.Default.ES_trayBallonTipText;
                else
                    return UserSettings.Default.EN_trayBallonTipText;
            }
        }

        #endregion

        #endregion

        #region Funciones

        /// <summary>
        /// Guarda los cambios de la configuración del usuario
        /// </summary>
        private static void saveChanges() {
            // Any exception from Save is swallowed. The new value stays in memory for this session
            // but may not be persisted, and the caller gets no signal.
            try {
                UserSettings.Default.Save();
            }
            catch {
            }
        }

        #endregion
    }
}
