using System;
using System.IO;
using System.Linq;
using FileViewer.Constants;

namespace FileViewer.FileParser
{
    /// <summary>
    /// The files of a recording, in name order, and what the loader needs to read them. This class
    /// describes the old format: files of ConstantValues.FileSize bytes that abut, whose extension
    /// names the logger.
    /// </summary>
    public class FileCollectionAttributes
    {
        public string[] DataFiles { get; }
        public FileFormat FileFormat { get; protected set; }
        public LoggerType LoggerType { get; protected set; }
        public int NumberOfColumns => LoggerSettings.Columns(LoggerType);
        public float SamplingFrequency => LoggerSettings.SamplingFrequency(LoggerType);
        public DataTypes DataTypesPresent { get; protected set; }

        /// <summary>
        /// Start of each file in ms from the start of the recording.
        /// </summary>
        public float[] RelativeStartTimesOfFiles { get; protected set; }

        /// <summary>
        /// Start of each file in ms on the logger's clock; the old format has no clock of its own,
        /// so there it counts from the start of the recording.
        /// </summary>
        public int[] StartTimesOfFilesInMs { get; protected set; }
        public float FinalTimeInS { get; protected set; }

        protected FileCollectionAttributes(string[] sortedFiles)
        {
            DataFiles = sortedFiles;
        }

        /// <summary>
        /// Reads the collection of the given files; throws InvalidDataException for a file of
        /// neither format.
        /// </summary>
        public static FileCollectionAttributes FromFiles(string[] files)
        {
            if (files == null || files.Length == 0) throw new InvalidDataException("No files were given.");
            var sortedFiles = files.OrderBy(file => file, StringComparer.OrdinalIgnoreCase).ToArray();
            var header = new byte[8];
            using (var stream = File.OpenRead(sortedFiles[0]))
                stream.Read(header, 0, header.Length);
            if (BitConverter.ToUInt64(header, 0) == NewFileFormat.FileHeader.ConstantId)
                return new NewFileCollectionAttributes(sortedFiles);

            var collection = new FileCollectionAttributes(sortedFiles) { FileFormat = FileFormat.OldFileFormat };
            collection.ReadOldFormat();
            return collection;
        }

        private void ReadOldFormat()
        {
            var extension = Path.GetExtension(DataFiles[0]).TrimStart('.');
            if (!Enum.TryParse(extension, true, out LoggerType logger) || !Enum.IsDefined(typeof(LoggerType), logger) || int.TryParse(extension, out _))
                throw new InvalidDataException($"{Path.GetFileName(DataFiles[0])} is not a recording of a known logger.");
            LoggerType = logger;
            foreach (var file in DataFiles)
                if (new FileInfo(file).Length != ConstantValues.FileSize || !Path.GetExtension(file).TrimStart('.').Equals(extension, StringComparison.OrdinalIgnoreCase))
                    throw new InvalidDataException($"{Path.GetFileName(file)} is not a {logger} file of {ConstantValues.FileSize} bytes.");

            DataTypesPresent = LoggerSettings.DataType(logger);
            var fileDurationInMs = ConstantValues.FileSize / (2f * NumberOfColumns) / SamplingFrequency * 1000;
            RelativeStartTimesOfFiles = Enumerable.Range(0, DataFiles.Length).Select(j => j * fileDurationInMs).ToArray();
            StartTimesOfFilesInMs = RelativeStartTimesOfFiles.Select(start => (int)start).ToArray();
            FinalTimeInS = DataFiles.Length * fileDurationInMs / 1000;
        }
    }
}
