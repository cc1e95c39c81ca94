/*
 * Keeps the raw data files needed for the controller's current view loaded as one byte array. It
 * picks the files whose start times cover the view, widens that range by one file on each side,
 * and concatenates their contents into BytesInMemory, skipping the read when the range is
 * unchanged. It also turns filter and spike settings into buffer sizes in points. GetDataIndices
 * runs all three steps, while a StartTime or TimeSpan change reruns only selection and reading;
 * both paths then raise DataIndicesUpdated.
 */
using FileViewer.Constants;
using FileViewer.FileParser;
using FileViewer.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;

namespace FileViewer.DataProcessors
{
    internal class DataPreprocessor
    {
        public event EventHandler DataIndicesUpdated;

        private IControllerModel ControllerModel { get; set; }
        private FileCollectionAttributes FileCollectionAttributes { get; set; }

        /// <summary>
        /// Previous file range, compared in ReadInFiles to skip rereading; it stays null until a
        /// second selection runs.
        /// </summary>
        private List<int> LastFileIndicesToRead { get; set; }
        internal List<int> FileIndicesToRead { get; set; }
        internal int ContinuousBufferInPoints { get; set; }
        internal int SpikeBufferInPoints { get; set; }
        internal int AudioBufferInPoints { get; set; }
        internal int PreSpikeInPoints { get; set; }
        internal int PostSpikeInPoints { get; set; }
        internal int PreNeuralBuffer { get; set; }
        internal int PostNeuralBuffer { get; set; }
        /// <summary>
        /// Contents of the selected files laid end to end in FileIndicesToRead order.
        /// </summary>
        internal byte[] BytesInMemory { get; set; }
        internal String FirstFileInView { get; set; }
        internal String LastFileInView { get; set; }

        public DataPreprocessor(IControllerModel controllerModel, FileCollectionAttributes fileCollectionAttributes)
        {
            ControllerModel = controllerModel;
            FileCollectionAttributes = fileCollectionAttributes;

            SubscribeToControllerModelEvents();
        }

        /// <summary>
        /// Only detaches the controller handler; until then every StartTime or TimeSpan change
        /// triggers a reload.
        /// </summary>
        public void Dispose() => UnsubscribeFromControllerModelEvents();

        /// <summary>
        /// File selection must precede reading, and listeners are notified only after the buffer
        /// sizes are set.
        /// </summary>
        public void GetDataIndices(IAdvancedSettingsModel advancedSettingsModel, ISpikeParametersModel spikeSettingsModel, float frequency)
        {
            GetListOfFilesToRead();
            ReadInFiles();
            SetPreAndPostBufferSizes(advancedSettingsModel, spikeSettingsModel, frequency);
            DataIndicesUpdated?.Invoke(this, new EventArgs());
        }

        private void GetListOfFilesToRead()
        {
            // Saved before the list is rebuilt so ReadInFiles can compare old and new ranges.
            CopyListOfFilesToRead();

            var startTimes = FileCollectionAttributes.RelativeStartTimesOfFiles;

            var startTimeInMs = ControllerModel.StartTime * 1000;
            var endTimeInMs = startTimeInMs + ControllerModel.TimeSpan * 1000;

            var firstFileIndex = Array.FindIndex(startTimes, x => x >= startTimeInMs);
            // Steps back one from the first file starting at or after the view start; if none
            // does, the last file is used. Example: starts [0, 1000, 2000] ms and view start 1500
            // ms give index 2, then 1.
            firstFileIndex = firstFileIndex < 0 ? FileCollectionAttributes.DataFiles.Length - 1 : Math.Max(firstFileIndex - 1, 0);
            FirstFileInView = FileCollectionAttributes.DataFiles[firstFileIndex];

            var lastFileIndex = Array.FindIndex(startTimes, x => x > endTimeInMs) - 1;
            // FindIndex returning -1 (no file starts after the end) or 0 (every file does) both
            // fall back to the last file. Example: view end 1800 ms gives 2 - 1 = 1.
            lastFileIndex = lastFileIndex < 0 ? startTimes.Length - 1 : lastFileIndex;
            LastFileInView = FileCollectionAttributes.DataFiles[lastFileIndex];

            // One neighbouring file is added on each side, clamped to the list; the example reads
            // files 0 to 2 while FirstFileInView and LastFileInView stay file 1.
            firstFileIndex = Math.Max(0, firstFileIndex - 1);
            lastFileIndex = Math.Min(lastFileIndex + 1, startTimes.Length - 1);

            FileIndicesToRead = new List<int>(startTimes.Length);
            for (int currentFileIndex = firstFileIndex; currentFileIndex <= lastFileIndex; currentFileIndex++)
                FileIndicesToRead.Add(currentFileIndex);
        }

        private void CopyListOfFilesToRead()
        {
            if (FileIndicesToRead == null) return;

            LastFileIndicesToRead = new List<int>(FileIndicesToRead.Count);
            for (int currentFileIndex = 0; currentFileIndex < FileIndicesToRead.Count; currentFileIndex++)
                LastFileIndicesToRead.Add(FileIndicesToRead[currentFileIndex]);
        }

        public void SetPreAndPostBufferSizes(IAdvancedSettingsModel advancedSettingsModel, ISpikeParametersModel spikeParametersModel, float frequency)
        {
            ContinuousBufferInPoints = advancedSettingsModel.ContinuousFilterBuffer;
            SpikeBufferInPoints = advancedSettingsModel.SpikeFilterBuffer;
            AudioBufferInPoints = advancedSettingsModel.AudioFilterBuffer;
            // Spike windows are converted from ms to points and rounded up. Example: 30000 Hz and
            // 1 ms gives 30 points.
            PreSpikeInPoints = (int)(Math.Ceiling(spikeParametersModel.PreSpikeMs * (frequency / 1000f)));
            PostSpikeInPoints = (int)(Math.Ceiling(spikeParametersModel.PostSpikeMs * (frequency / 1000f)));
            // The pre-view buffer must cover both the continuous filter and the spike window plus
            // its filter. Example: continuous 100 against 30 + 50 gives 100.
            PreNeuralBuffer = Math.Max(ContinuousBufferInPoints, PreSpikeInPoints + SpikeBufferInPoints);
            PostNeuralBuffer = PostSpikeInPoints;
        }

        #region Event subscription

        private void SubscribeToControllerModelEvents() => ControllerModel.PropertyChanged += ControllerModel_PropertyChanged;
        private void UnsubscribeFromControllerModelEvents() => ControllerModel.PropertyChanged -= ControllerModel_PropertyChanged;

        #endregion

        #region Data generation
        private void ReadInFiles()
        {
            // The file range is unchanged, so BytesInMemory already holds these files.
            if ((LastFileIndicesToRead != null) && (FileIndicesToRead.SequenceEqual(LastFileIndicesToRead)))
                return;

            var fileSizesInBytes = new int[FileIndicesToRead.Count];
            for (int i = 0; i < FileIndicesToRead.Count; i++)
            {
                // Every file but the last is taken to be exactly ConstantValues.FileSize bytes
                // (16 MiB). Only the new format records the size of the final file.
                if (FileIndicesToRead[i] < FileCollectionAttributes.DataFiles.Length - 1) //Currently should never be > length (first or last)
                    fileSizesInBytes[i] = ConstantValues.FileSize;
                else if (FileCollectionAttributes is NewFileCollectionAttributes fileCollection)
                    fileSizesInBytes[i] = fileCollection.FinalFileSizeBytes;
                else
                    fileSizesInBytes[i] = ConstantValues.FileSize;
            }

            BytesInMemory = new byte[fileSizesInBytes.Sum()];

            var bytesReadSoFar = 0;
            for (int i = 0; i < FileIndicesToRead.Count; i++)
            {
                var byteData = File.ReadAllBytes(FileCollectionAttributes.DataFiles[FileIndicesToRead[i]]);
                // Copies exactly the expected size from each file, so each file starts at the sum
                // of the sizes before it.
                Buffer.BlockCopy(byteData, 0, BytesInMemory, bytesReadSoFar, fileSizesInBytes[i]);
                bytesReadSoFar += fileSizesInBytes[i];
            }
        }

        #endregion

        #region Event handlers

        private void ControllerModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // Only start and span changes reload files; buffer sizes keep the values from the
                // last SetPreAndPostBufferSizes call.
                case nameof(ControllerModel.StartTime):
                case nameof(ControllerModel.TimeSpan):
                    GetListOfFilesToRead();
                    ReadInFiles();
                    DataIndicesUpdated?.Invoke(this, new EventArgs());
                    break;
            }
        }

        #endregion
    }
}
