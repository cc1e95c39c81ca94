/*
 * Reads the headers of a new-format recording, where every file must start with the header
 * constant and every file but the last must be ConstantValues.FileSize bytes long. The timestamp
 * is taken from each file's header, but only the first file's header supplies the logger type,
 * block size and partition layout. Start times come straight from those timestamps, and relative
 * ones count from the first file. The end time adds the last file's whole blocks at the block
 * duration measured in the first file. Every failed check throws InvalidDataException naming the
 * file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileViewer.Constants;

namespace FileViewer.FileParser
{
    /// <summary>
    /// A recording in the new format: files of blocks, each block starting with the header of
    /// NewFileFormat.FileHeader and holding one partition of each data source.
    /// </summary>
    public class NewFileCollectionAttributes : FileCollectionAttributes
    {
        /// <summary>
        /// This is the number of partition descriptors in the header, each PartitionSizeInBytes
        /// long and starting from PartitionInformationOffset.
        /// </summary>
        private const int NumberOfPartitions = 7;
        /// <summary>
        /// This type byte marks the logger's own channels, whose DataTypes value comes from
        /// LoggerSettings rather than from PartitionDataTypes.
        /// </summary>
        private const int NeuralDataType = 1;

        /// <summary>
        /// The data type of each partition data type byte: 1 is the logger's own columns.
        /// </summary>
        private static readonly DataTypes[] PartitionDataTypes =
            { DataTypes.None, DataTypes.Neural, DataTypes.MotionSensor, DataTypes.Thermistor, DataTypes.Altimeter, DataTypes.Multiple_Magnetometer };

        /// <summary>
        /// Bytes of the last file that are read: its whole blocks.
        /// </summary>
        public int FinalFileSizeBytes { get; }
        public int BlockSize { get; }

        /// <summary>
        /// Start and size in bytes inside a block of each partition, by data type.
        /// </summary>
        public Dictionary<DataTypes, (int Start, int Size)> Partitions { get; } = new Dictionary<DataTypes, (int, int)>();

        internal NewFileCollectionAttributes(string[] sortedFiles) : base(sortedFiles)
        {
            FileFormat = FileFormat.NewFileFormat;
            var firstBlocks = new byte[2][];
            var timestamps = new long[sortedFiles.Length];
            for (int j = 0; j < sortedFiles.Length; j++)
            {
                var length = new FileInfo(sortedFiles[j]).Length;
                // ReadBytes returns a shorter array for a file smaller than a header, and the
                // length test below rejects it before any BitConverter read.
                var header = ReadBytes(sortedFiles[j], NewFileFormat.FileHeader.SizeOfHeader, 0);
                if (header.Length < NewFileFormat.FileHeader.SizeOfHeader || BitConverter.ToUInt64(header, NewFileFormat.FileHeader.ConstantIdOffset) != NewFileFormat.FileHeader.ConstantId
                    || (j < sortedFiles.Length - 1 && length != ConstantValues.FileSize))
                    throw new InvalidDataException($"{Path.GetFileName(sortedFiles[j])} is not a file of this recording.");
                // The timestamp is kept for every file, and the rest of the header is read only
                // from the first.
                timestamps[j] = BitConverter.ToInt64(header, NewFileFormat.FileHeader.TimestampOffset);
                if (j > 0) continue;

                var fileFormatId = BitConverter.ToInt32(header, NewFileFormat.FileHeader.FileFormatIdOffset);
                if (!Enum.IsDefined(typeof(LoggerType), fileFormatId))
                    throw new InvalidDataException($"{Path.GetFileName(sortedFiles[j])} names no known logger.");
                LoggerType = (LoggerType)fileFormatId;
                BlockSize = BitConverter.ToInt32(header, NewFileFormat.FileHeader.BlockSizeOffset);
                // The block size must be at least the header size, and the first file must hold
                // one whole block.
                if (BlockSize < NewFileFormat.FileHeader.SizeOfHeader || length < BlockSize)
                    throw new InvalidDataException($"{Path.GetFileName(sortedFiles[j])} holds no whole block.");
                ReadPartitions(header);
            }

            // Integer division drops a trailing partial block, so a 1000-byte last file with
            // 384-byte blocks gives 1000 / 384 * 384 = 768.
            FinalFileSizeBytes = (int)(new FileInfo(sortedFiles.Last()).Length / BlockSize * BlockSize);
            // Logger clock values are narrowed to int here, while the relative starts below
            // subtract the first timestamp in 64 bits before converting.
            StartTimesOfFilesInMs = timestamps.Select(timestamp => (int)timestamp).ToArray();
            RelativeStartTimesOfFiles = timestamps.Select(timestamp => (float)(timestamp - timestamps[0])).ToArray();
            var blockDurationInMs = BlockDurationInMs(sortedFiles[0]);
            // End time in s is the last file's start plus its whole blocks times the block
            // duration. For example, a start of 5000 ms with 768 / 384 = 2 blocks of 10 ms gives
            // (5000 + 20) / 1000 = 5.02 s.
            FinalTimeInS = (RelativeStartTimesOfFiles.Last() + FinalFileSizeBytes / BlockSize * blockDurationInMs) / 1000f;
        }

        /// <summary>
        /// Skips descriptors whose type byte is 0 or past the end of PartitionDataTypes, and ORs
        /// each kept type into DataTypesPresent. A later descriptor of the same type replaces the
        /// earlier one in Partitions.
        /// </summary>
        private void ReadPartitions(byte[] header)
        {
            for (int k = 0; k < NumberOfPartitions; k++)
            {
                var offset = NewFileFormat.FileHeader.PartitionInformationOffset + k * NewFileFormat.FileHeader.PartitionInformation.PartitionSizeInBytes;
                var dataType = header[offset + NewFileFormat.FileHeader.PartitionInformation.DataTypeOffset];
                if (dataType == 0) continue;
                var partition = (BitConverter.ToInt32(header, offset + NewFileFormat.FileHeader.PartitionInformation.PartitionStartOffset),
                    BitConverter.ToInt32(header, offset + NewFileFormat.FileHeader.PartitionInformation.PartitionSizeOffset));
                if (dataType >= PartitionDataTypes.Length) continue;
                var type = dataType == NeuralDataType ? LoggerSettings.DataType(LoggerType) : PartitionDataTypes[dataType];
                Partitions[type] = partition;
                DataTypesPresent |= type;
            }
        }

        /// <summary>
        /// The time a block spans, from the timestamps of the first two blocks of a file.
        /// </summary>
        private float BlockDurationInMs(string file)
        {
            // This reads the header at offset BlockSize, which is the second block; when less than
            // a header remains there, the duration falls back to 1.
            var second = ReadBytes(file, NewFileFormat.FileHeader.SizeOfHeader, BlockSize);
            var first = ReadBytes(file, NewFileFormat.FileHeader.SizeOfHeader, 0);
            return second.Length < NewFileFormat.FileHeader.SizeOfHeader ? 1f
                : BitConverter.ToInt64(second, NewFileFormat.FileHeader.TimestampOffset) - BitConverter.ToInt64(first, NewFileFormat.FileHeader.TimestampOffset);
        }

        private static byte[] ReadBytes(string file, int count, long offset)
        {
            using (var stream = File.OpenRead(file))
            {
                // With the position clamped to the file end, the array is sized to the bytes left,
                // at most count, so a short file yields a short or empty array.
                stream.Position = Math.Min(offset, stream.Length);
                var bytes = new byte[Math.Max(0, Math.Min(count, stream.Length - stream.Position))];
                stream.Read(bytes, 0, bytes.Length);
                return bytes;
            }
        }
    }
}
