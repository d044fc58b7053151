using NAudio.Wave.SampleProviders;
using System.IO;
using NAudio.Wave;
using System.Text;

namespace EyeCare4Us {
    /// <summary>
    /// Representa un stream de un resurso (general (*.wav)), pero tiene acceso directo hacia los métodos importantes de lectura
    /// </summary>
    internal class WaveResourceStream : WaveStream {
        private WaveStream sourceStream;

        /// <summary>
        /// Constructor de la clase WaveResourceStream
        /// </summary>
        /// <param name="stream">Stream a utilizar</param>
        public WaveResourceStream(Stream stream) {
            sourceStream = new WaveFileReader(stream);
            // Only the sample rate and bit depth are fixed here; the channel count is kept from
            // the source.
            var outFormat = new WaveFormat(44100, 16, sourceStream.WaveFormat.Channels);  //Get a PCM 16 bit sound from any stream (Usually a embedded resource Stream)
            // Compressed input is decoded to PCM first; BlockAlignReductionStream allows reads of
            // any byte count and position.
            if (sourceStream.WaveFormat.Encoding != WaveFormatEncoding.Pcm) {             // We are not PCM Here
                sourceStream = WaveFormatConversionStream.CreatePcmStream(sourceStream);  // We get a PCM
                sourceStream = new BlockAlignReductionStream(sourceStream);               // We force it to be FFT Ready
            }
            // The check uses whichever stream the previous step produced, so decoded input is also
            // brought to 44100 Hz, 16 bit.
            if (sourceStream.WaveFormat.SampleRate != 44100 ||                            // We are not 44100Hz
                sourceStream.WaveFormat.BitsPerSample != 16) {                            // Or we are not 16Bit
                sourceStream = new WaveFormatConversionStream(outFormat, sourceStream);   // We convert it to a 44100Hz 16 bit stream
                sourceStream = new BlockAlignReductionStream(sourceStream);               // We force it to be FFT Ready
            }
            // WaveChannel32 outputs 32-bit float stereo, so WaveFormat reports that format and not
            // the 16-bit one.
            sourceStream = new WaveChannel32(sourceStream);                               // We force 2 channels
        }

        public override WaveFormat WaveFormat {
            get { return sourceStream.WaveFormat; }
        }

        public override long Length {
            get { return sourceStream.Length; }
        }

        public override long Position {
            get { return sourceStream.Position; }
            set { sourceStream.Position = value; }
        }

        /// <summary>
        /// At the end of the source, reading wraps to the start, so the sound loops and count is
        /// filled whenever the source has data.
        /// </summary>
        public override int Read(byte[] buffer, int offset, int count) {
            int totalBytesRead = 0;

            while (totalBytesRead < count) {
                int bytesRead = sourceStream.Read(buffer, offset + totalBytesRead, count - totalBytesRead);
                if (bytesRead == 0 || sourceStream.Position > sourceStream.Length) {
                    // Position 0 with nothing read means the source is empty; this break prevents
                    // an endless loop.
                    if (sourceStream.Position == 0) break;
                    sourceStream.Position = 0;
                }
                // On a wrap this adds 0, and the loop reads again from the start.
                totalBytesRead += bytesRead;
            }

            return totalBytesRead;
        }

        /// <summary>
        /// Deshecha los streams
        /// </summary>
        /// <param name="disposing">bool para desechar o no los recursos</param>
        protected override void Dispose(bool disposing) {
            // The field is set to null so a repeated Dispose skips the inner stream.
            if (sourceStream != null) {
                sourceStream.Dispose();
                sourceStream = null;
            }
            base.Dispose(disposing);
        }
    }
}
