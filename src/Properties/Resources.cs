using System.IO;

namespace EyeCare4Us.Properties {
    /// <summary>
    /// Acceso a los recursos incrustados en el ensamblado
    /// </summary>
    internal class Resources {
        /// <summary>
        /// Sonido de lluvia que se reproduce en los descansos
        /// </summary>
        internal static Stream lluvia {
            get { return typeof(Resources).Assembly.GetManifestResourceStream("EyeCare4Us.Resources.lluvia.wav"); }
        }
    }
}
