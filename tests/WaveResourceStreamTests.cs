/*
 * Tests WaveResourceStream on the embedded rain sound and on a small generated file, checking the
 * format it reports and how it reads past the end of the data.
 */
using System.IO;
using System.Linq;
using NAudio.Wave;
using Xunit;

namespace EyeCare4Us.Tests {
    public class WaveResourceStreamTests {
        [Fact]
        public void TheEmbeddedRainOpensAsStereoFloat() {
            using (WaveResourceStream stream = new WaveResourceStream(Properties.Resources.lluvia)) {
                Assert.Equal(WaveFormatEncoding.IeeeFloat, stream.WaveFormat.Encoding);
                Assert.Equal(2, stream.WaveFormat.Channels);
                Assert.Equal(44100, stream.WaveFormat.SampleRate);
            }
        }

        [Fact]
        public void ReadingPastTheEndStartsAgain() {
            MemoryStream file = new MemoryStream();
            using (WaveFileWriter writer = new WaveFileWriter(file, new WaveFormat(44100, 16, 1))) {
                // Writes a 16-bit mono file of 100 samples from 1/200 to 100/200, so no sample is
                // zero and the data bytes are not all zero.
                for (int i = 1; i <= 100; i++) writer.WriteSample(i / 200f);
            }
            using (WaveResourceStream stream = new WaveResourceStream(new MemoryStream(file.ToArray()))) {
                // Eight bytes beyond Length are requested in a single read, and the test expects
                // the full count back; a following 8-byte read must be non-zero and equal the
                // first 8 bytes returned.
                byte[] first = new byte[stream.Length + 8];
                Assert.Equal(first.Length, stream.Read(first, 0, first.Length));
                byte[] next = new byte[8];
                Assert.Equal(8, stream.Read(next, 0, 8));
                Assert.NotEqual(new byte[8], next);
                Assert.Equal(first.Take(8), next);
            }
        }
    }
}
