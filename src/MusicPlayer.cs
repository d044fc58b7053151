using System;
using NAudio.Wave;

namespace EyeCare4Us {
    /// <summary>
    /// Administra la reproducción de la música de fondo en los descansos
    /// </summary>
    public class MusicPlayer : IDisposable {
        private IWavePlayer waveOutDevice;
        private WaveResourceStream mainOutputStream;
        private WaveChannel32 volumeStream;

        /// <summary>
        /// Reproduce la música de fondo
        /// </summary>
        public void Play() {
            // The device and stream are built on the first Play only; later calls reuse them.
            if (waveOutDevice == null) {
                waveOutDevice = new WaveOut();
                mainOutputStream = new WaveResourceStream(Properties.Resources.lluvia);
                waveOutDevice.Init(mainOutputStream);
            }
            waveOutDevice.Play();
        }

        /// <summary>
        /// Detiene la música de fondo
        /// </summary>
        public void Stop() {
            // This only acts while playing, so calling it before Play or twice in a row does
            // nothing.
            if (waveOutDevice != null && waveOutDevice.PlaybackState == PlaybackState.Playing)
                waveOutDevice.Stop();
        }

        /// <summary>
        /// Cierra los streams de lectura de los archivos
        /// </summary>
        private void CloseWaveOut() {
            // The device is stopped before the streams it reads from are closed.
            if (waveOutDevice != null) {
                waveOutDevice.Stop();
            }

            if (mainOutputStream != null) {
                // this one really closes the file and ACM conversion
                if (volumeStream != null) {
                    volumeStream.Close();
                    volumeStream = null;
                }
                mainOutputStream.Close();

                mainOutputStream = null;
            }

            // Fields are set to null so a second Dispose finds nothing to release.
            if (waveOutDevice != null) {
                waveOutDevice.Dispose();
                waveOutDevice = null;
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Cierra los streams de la clase
        /// </summary>
        public void Dispose() {
            CloseWaveOut();
        }

        #endregion
    }
}
