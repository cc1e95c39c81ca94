using System;
using System.IO;

namespace FileViewer.Audio
{
    /// <summary>
    /// A read-only, forward-reading stream over a complete in-memory WAV image, with a RIFF header
    /// followed by the given sample bytes.
    /// </summary>
    public class WaveMemoryStream : Stream
    {
        /// <summary>
        /// CanSeek reports false, but Seek and the Position setter still pass through to the inner
        /// memory stream.
        /// </summary>
        public override bool CanSeek
        {
            get { return false; }
        }
        public override bool CanWrite
        {
            get { return false; }
        }
        public override bool CanRead
        {
            get { return true; }
        }
        public override long Length
        {
            get { return WaveStream.Length; }
        }
        public override long Position
        {
            get { return WaveStream.Position; }
            set { WaveStream.Position = value; }
        }

        private BinaryWriter BinaryWriterHeader { get; set; }

        private BinaryWriter BinaryWriterData { get; set; }

        private MemoryStream WaveStream { get; set; }

        /// <summary>
        /// The finalizer calls the same Dispose that callers use, so that Dispose can run more than
        /// once.
        /// </summary>
        ~WaveMemoryStream()
        {
            Dispose();
        }

        /// <summary>
        /// This hides Stream.Dispose instead of overriding it. A call made through a Stream
        /// reference does not reach these writers.
        /// </summary>
        public new void Dispose()
        {
            BinaryWriterHeader?.Dispose();
            BinaryWriterData?.Dispose();
            WaveStream?.Dispose();
            base.Dispose();
        }

        /// <summary>
        /// Creates a wavestream for playing audio data
        /// </summary>
        /// <param name="sampleData"> Data to be played </param>
        /// <param name="audioSampleRate"> Sampling Rate in Hz</param>
        /// <param name="audioBitsPerSample"> BitSound per sample in bits</param>
        /// <param name="audioChannels"> Number of audio channels</param>
        public WaveMemoryStream(byte[] sampleData, int audioSampleRate, ushort audioBitsPerSample, ushort audioChannels)
        {
            WaveStream?.Dispose();
            WaveStream = new MemoryStream();
            WriteHeader(WaveStream, sampleData.Length, audioSampleRate, audioBitsPerSample, audioChannels);
            WriteSamples(WaveStream, sampleData);
            // The header and samples are written at the end of the stream, so the position is
            // rewound here; without this, Read and WriteTo would return nothing.
            WaveStream.Position = 0;
        }

        /// <summary>
        /// Writes the header to the stream to be played
        /// </summary>
        /// <param name="stream"> Name of the stream</param>
        /// <param name="length"> Number of data points</param>
        /// <param name="audioSampleRate"> Sampling Rate in Hz</param>
        /// <param name="audioBitsPerSample"> BitSound per sample in bits</param>
        /// <param name="audioChannels"> Number of audio channels</param>
        public void WriteHeader(Stream stream, int length, int audioSampleRate, ushort audioBitsPerSample,
            ushort audioChannels)
        {
            BinaryWriterHeader?.Dispose();
            BinaryWriterHeader = new BinaryWriter(stream);
            // WAVE header
            BinaryWriterHeader.Write(new[] { 'R', 'I', 'F', 'F' });
            // The RIFF chunk size counts everything after its own 8 bytes: 4 for "WAVE", 24 for
            // the fmt chunk and 8 for the data chunk header, which is 36, plus the sample bytes.
            // For 1000 sample bytes it is 1036.
            BinaryWriterHeader.Write(36 + length);
            BinaryWriterHeader.Write(new[] { 'W', 'A', 'V', 'E', 'f', 'm', 't', ' ' });
            // The fmt chunk size is 16 for the PCM layout written below.
            BinaryWriterHeader.Write(16);
            // Format tag 1 marks uncompressed PCM.
            BinaryWriterHeader.Write((short)1);
            BinaryWriterHeader.Write((short)audioChannels);
            BinaryWriterHeader.Write(audioSampleRate);
            // Byte rate is samples per second times bytes per frame. For 44100 Hz, 16 bits and 2
            // channels that is 44100 * 4 = 176400.
            BinaryWriterHeader.Write(audioSampleRate * (audioBitsPerSample * audioChannels / 8));
            // Block align is the bytes in one frame across all channels. For 16 bits and 2
            // channels it is 4.
            BinaryWriterHeader.Write((short)(audioBitsPerSample * audioChannels / 8));
            BinaryWriterHeader.Write((short)audioBitsPerSample);
            BinaryWriterHeader.Write(new[] { 'd', 'a', 't', 'a' });
            // The data chunk size is the raw sample byte count, so sampleData must hold whole
            // frames for the declared layout.
            BinaryWriterHeader.Write(length);
        }

        /// <summary>
        /// Write the sampled data to be played in the audio file
        /// </summary>
        /// <param name="stream"> Name of the stream to be played</param>
        /// <param name="sampleData"> Audio data for playback</param>
        public void WriteSamples(Stream stream, byte[] sampleData)
        {
            BinaryWriterData?.Dispose();
            BinaryWriterData = new BinaryWriter(stream);
            BinaryWriterData.Write(sampleData, 0, sampleData.Length);
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            return WaveStream.Read(buffer, offset, count);
        }

        /// <summary>
        /// Converts Memory Stream to byte array. Byte array is then written to FileStream
        /// </summary>
        /// <param name="stream"></param>
        public virtual void WriteTo(Stream stream)
        {
            // Copies from the current position to the end. After a full read or a playback,
            // nothing is left to copy unless Position is reset first.
            var count = 0;
            var buffer = new byte[8192];
            do
            {
                // The last pass reads 0 bytes and writes 0 bytes, and then the loop ends.
                count = Read(buffer, 0, buffer.Length);
                stream.Write(buffer, 0, count);

            } while (count > 0);
            stream.Flush();
        }

        /// <summary>
        /// Flushes the underlying stream
        /// </summary>
        public override void Flush()
        {
            WaveStream.Flush();
        }

        /// <summary>
        /// Moves Position 
        /// </summary>
        public override long Seek(long offset, SeekOrigin origin)
        {
            return WaveStream.Seek(offset, origin);
        }

        public override void SetLength(long value)
        {
            // The WAV image is fixed when it is built, so its length cannot change.
            throw new NotSupportedException();
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            // Samples are only supplied through the constructor.
            throw new NotSupportedException();
        }
    }
}
