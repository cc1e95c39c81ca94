/*
 * Carries out the main window's commands. Loading a recording first closes the previous one, then
 * builds a model, a presenter and a viewer for each data type flagged in the files, docks the
 * viewers and asks the preprocessor for data indices. When the preprocessor reports new indices,
 * the bytes in memory are decoded into each model by the old-format or new-format extractor.
 * Settings dialogs write into the shared settings models and run the index step again. Filter
 * commands go to the filterable model of the chosen data type, and audio plays the audio model's
 * filtered data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FileViewer.Audio;
using FileViewer.Constants;
using FileViewer.DataProcessors;
using FileViewer.FileParser;
using FileViewer.Filters;
using FileViewer.Models;
using FileViewer.Presenters;
using FileViewer.Views;
using FileViewer.Views.SettingsForms;
using WeifenLuo.WinFormsUI.Docking;

namespace FileViewer.Processors
{
    /// <summary>
    /// Carries out what the main window asks for: it loads a recording, makes the model, presenter
    /// and viewer of each data type in it, reads the window's data into the models whenever the
    /// window moves, and runs the settings dialogs, the filters and the audio.
    /// </summary>
    class MainProcessor
    {
        /// <summary>
        /// Neural samples are raw 16-bit counts, and each is multiplied by this scale: a count of
        /// 1000 becomes 200.
        /// </summary>
        private const float MicrovoltsPerCount = 0.2f;

        private IMainViewer View { get; }
        private DockPanel DockPanel { get; }
        private IControllerView ControllerView { get; }
        private IMainModel MainModel { get; }
        /// <summary>
        /// These models and extractors live as long as the processor. The controller is reset
        /// rather than replaced for each recording, so settings carry over from one recording to
        /// the next.
        /// </summary>
        internal ControllerModel ControllerModel { get; } = new ControllerModel();
        private AdvancedSettingsModel AdvancedSettingsModel { get; } = new AdvancedSettingsModel();
        private SpikeParametersModel SpikeParametersModel { get; } = new SpikeParametersModel();
        private AudioPlayer AudioPlayer { get; } = new AudioPlayer();
        private OldFileFormatDataExtractor OldFileFormatDataExtractor { get; } = new OldFileFormatDataExtractor();
        private NewFileFormatDataExtractor NewFileFormatDataExtractor { get; } = new NewFileFormatDataExtractor();

        /// <summary>
        /// LoadRecording sets these for the data types present and CloseRecording sets them back to
        /// null. A null model therefore means that data type is absent or nothing is loaded.
        /// </summary>
        internal FileCollectionAttributes FileCollection { get; private set; }
        internal DataPreprocessor DataPreprocessor { get; private set; }
        internal ChannelSelectionModel ChannelSelectionModel { get; private set; }
        internal ContinuousDataModel ContinuousDataModel { get; private set; }
        internal SpikeModel SpikeModel { get; private set; }
        internal AudioModel AudioModel { get; private set; }
        internal MotionSensorModel MotionSensorModel { get; private set; }
        internal MultipleMagnetometerModel MultipleMagnetometerModel { get; private set; }
        internal AltimeterModel AltimeterModel { get; private set; }
        internal ThermistorModel ThermistorModel { get; private set; }
        /// <summary>
        /// The altimeter and thermistor presenters are also kept here, because extraction redraws
        /// them directly.
        /// </summary>
        private AltimeterPresenter AltimeterPresenter { get; set; }
        private ThermistorPresenter ThermistorPresenter { get; set; }
        /// <summary>
        /// Every presenter and viewer of the current recording is listed here, so CloseRecording
        /// can dispose of all of them.
        /// </summary>
        internal List<ScrollableParentPresenter> Presenters { get; } = new List<ScrollableParentPresenter>();
        internal List<Viewer> Viewers { get; } = new List<Viewer>();
        /// <summary>
        /// Passed to the thermistor extractor. It becomes true after the first extraction and is
        /// reset when a recording closes.
        /// </summary>
        private bool isFirstThermistorValueInitialized;

        /// <summary>
        /// Set as the window starts closing, so the end of playback, which comes on the playback
        /// thread, no longer updates the window.
        /// </summary>
        private volatile bool isClosing;

        public MainProcessor(IMainViewer view, DockPanel dockPanel, IControllerView controllerView, IMainModel mainModel)
        {
            View = view;
            DockPanel = dockPanel;
            ControllerView = controllerView;
            MainModel = mainModel;
            DockPanel.Theme = new PlainDockTheme();
            // The auto-hide strip spans the whole panel, and Mono draws it over the docked windows
            // unless it stands behind them.
            foreach (var strip in DockPanel.Controls.OfType<AutoHideStripBase>().ToList())
                strip.SendToBack();
            // The controller presenter is not kept; it shows the model's values once, before any
            // recording is loaded.
            new ControllerPresenter(ControllerView, ControllerModel).ShowModelValues();
            ControllerView.Show(DockPanel, ControllerView.DefaultDockState);
            AudioPlayer.OnSoundFinished += AudioPlayer_OnSoundFinished;
            // The window's commands are wired last, after the controller view and audio player are
            // ready.
            SubscribeToViewEvents();
        }

        private void SubscribeToViewEvents()
        {
            View.LoadFiles += View_LoadFiles;
            View.ChooseChannelsToDisplay += View_ChooseChannelsToDisplay;
            View.OpenSpikeSettings += View_OpenSpikeSettings;
            View.OpenAdvancedSettings += View_OpenAdvancedSettings;
            View.SetMotionSensorRange += View_SetMotionSensorRange;
            View.RestoreView += View_RestoreView;
            View.TakeSnapshot += View_TakeSnapshot;
            // The tool strip buttons write their checked state into the main model, which the
            // presenters observe for grid lines and zoom modes.
            View.UpdateGridlines += (sender, e) => MainModel.Gridlines = ((ToolStripButton)sender).Checked;
            View.ZoomButtonStatusChange += (sender, e) => MainModel.ZoomSelected = ((ToolStripButton)sender).Checked;
            View.CustomZoomStatusChange += (sender, e) => MainModel.CustomZoomSelected = ((ToolStripButton)sender).Checked;
            View.PlayAudioInView += View_PlayAudioInView;
            View.StopAudioInView += (sender, e) => AudioPlayer.StopPlaying();
            View.OnPlayspeedChange += (sender, e) => AudioPlayer.PlaySpeed = (float)e.PlaySpeed;
            View.OnFormClose += View_OnFormClose;
            // The null-conditional calls do nothing when the chosen data type has no model in this
            // recording.
            View.OnUpdateFilters += (sender, e) => Filterable(e.DataType)?.OpenFilterSelection();
            View.OnDisplayFilters += View_OnDisplayFilters;
            View.OnSaveFilters += (sender, e) => Filterable(e.DataType)?.SaveFilterCollection();
            View.OnImportFilters += (sender, e) => Filterable(e.DataType)?.ImportFilterCollection();
        }

        #region Loading

        private void View_LoadFiles(object sender, LoadFileEventArgs e)
        {
            var files = e.Files;
            // If the event carries no files, the user picks them; cancelling the dialog keeps the
            // current recording shown.
            if (files == null)
            {
                using (var dialog = new OpenFileDialog { Multiselect = true, Title = "Load Files" })
                {
                    if (dialog.ShowDialog() != DialogResult.OK) return;
                    files = dialog.FileNames;
                }
            }

            FileCollectionAttributes fileCollection;
            try
            {
                // A file set that fails to parse leaves the shown recording in place, because it
                // is closed only inside LoadRecording. Only the four listed exception types are
                // reported; any other exception propagates.
                fileCollection = FileCollectionAttributes.FromFiles(files);
            }
            catch (Exception exception) when (exception is IOException || exception is InvalidDataException || exception is UnauthorizedAccessException || exception is ArgumentException)
            {
                MessageBox.Show(exception.Message, "Load Files", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            LoadRecording(fileCollection);
        }

        /// <summary>
        /// Replaces the recording shown by the given one: its models, presenters and viewers, the
        /// controls for its data types, and its first window.
        /// </summary>
        internal void LoadRecording(FileCollectionAttributes fileCollection)
        {
            // The old recording is closed first, so none of its presenters stays subscribed to the
            // shared controller and main models.
            CloseRecording();
            FileCollection = fileCollection;
            var dataTypes = fileCollection.DataTypesPresent;
            var frequency = fileCollection.SamplingFrequency;
            // The controller is reset to the new columns, length and sampling rate before any
            // presenter reads it.
            ControllerModel.SetNewFileCollection(fileCollection.NumberOfColumns, fileCollection.FinalTimeInS, frequency);
            DataPreprocessor = new DataPreprocessor(ControllerModel, fileCollection);
            // The handler is hooked before the GetDataIndices call at the end, so the first
            // window's data reaches the models.
            DataPreprocessor.DataIndicesUpdated += DataPreprocessor_DataIndicesUpdated;
            AdvancedSettingsModel.IsContinuousDataPresent = dataTypes.HasFlag(DataTypes.Neural);
            AdvancedSettingsModel.IsAudioDataPresent = dataTypes.HasFlag(DataTypes.Audio);

            // Neural data brings two models that share one channel selection, continuous data and
            // spikes, each with its own filter chain.
            if (dataTypes.HasFlag(DataTypes.Neural))
            {
                ChannelSelectionModel = new ChannelSelectionModel(fileCollection.NumberOfColumns);
                ContinuousDataModel = new ContinuousDataModel(CreateFilterModel(FilterDataTypes.Continuous, frequency), frequency);
                SpikeModel = new SpikeModel(CreateFilterModel(FilterDataTypes.Spike, frequency), frequency);
                var continuousViewer = AddViewer(new ContinuousViewer());
                // The spike views are given bottom and right dock states. The other viewers keep
                // their default state and are stacked as documents by DockViewers.
                var temporalViewer = AddViewer(new SpikeTemporalViewer { DefaultDockState = DockState.DockBottom });
                var shapeViewer = AddViewer(new SpikeShapeViewer { DefaultDockState = DockState.DockRight });
                Presenters.Add(new ContinuousPresenter(ControllerModel, continuousViewer, ContinuousDataModel, ChannelSelectionModel, MainModel));
                Presenters.Add(new SpikePresenter(ControllerModel, temporalViewer, shapeViewer, SpikeModel, ChannelSelectionModel, MainModel));
            }
            if (dataTypes.HasFlag(DataTypes.Audio))
            {
                AudioModel = new AudioModel(CreateFilterModel(FilterDataTypes.Audio, frequency), frequency);
                Presenters.Add(new AudioPresenter(ControllerModel, AddViewer(new AudioViewer()), AudioModel, MainModel));
            }
            if (dataTypes.HasFlag(DataTypes.MotionSensor))
            {
                MotionSensorModel = new MotionSensorModel();
                Presenters.Add(new MotionSensorPresenter(ControllerModel, AddViewer(new MotionSensorViewer()), MotionSensorModel, MainModel));
            }
            if (dataTypes.HasFlag(DataTypes.Multiple_Magnetometer))
            {
                MultipleMagnetometerModel = new MultipleMagnetometerModel();
                Presenters.Add(new MultipleMagnetometerPresenter(ControllerModel, AddViewer(new MultipleMagnetometerViewer()), MultipleMagnetometerModel, MainModel));
            }
            if (dataTypes.HasFlag(DataTypes.Altimeter))
            {
                AltimeterModel = new AltimeterModel { Frequency = frequency };
                Presenters.Add(AltimeterPresenter = new AltimeterPresenter(ControllerModel, AddViewer(new AltimeterViewer()), AltimeterModel, MainModel));
            }
            if (dataTypes.HasFlag(DataTypes.Thermistor))
            {
                ThermistorModel = new ThermistorModel();
                Presenters.Add(ThermistorPresenter = new ThermistorPresenter(ControllerModel, AddViewer(new ThermistorViewer()), ThermistorModel, MainModel));
            }

            // Docking waits until every viewer exists, because the row sizes depend on how many
            // document viewers there are.
            DockViewers();
            var files = fileCollection.DataFiles;
            // A single file is shown alone; several files are shown as first and last, so three
            // files show files[0] and files[2].
            View.SetFilesShown(files[0], files.Length > 1 ? files[files.Length - 1] : "");
            View.SetButtonStatus(true);
            View.SetMenuStripStatus(true);
            View.SetNeuralButtons(dataTypes.HasFlag(DataTypes.Neural));
            View.InitializeAudioButtons(dataTypes.HasFlag(DataTypes.Audio));
            View.SetUpMotionSensorButtons(dataTypes.HasFlag(DataTypes.MotionSensor));
            View.SetUpMultipleMagnetometerButtons(dataTypes.HasFlag(DataTypes.Multiple_Magnetometer));
            ControllerView.EnableUserControls(dataTypes);
            // This starts the first extraction, so it must come last, once the models, presenters
            // and handler are all in place.
            DataPreprocessor.GetDataIndices(AdvancedSettingsModel, SpikeParametersModel, frequency);
        }

        /// <summary>
        /// Records the viewer for docking and disposal, and returns it with its own type so it can
        /// go straight into a presenter.
        /// </summary>
        private T AddViewer<T>(T viewer) where T : Viewer
        {
            Viewers.Add(viewer);
            return viewer;
        }

        /// <summary>
        /// Docks every viewer where it first opens. The docking theme draws no tabs, so each
        /// document viewer gets a pane of its own, the panes stacked in equal rows.
        /// </summary>
        private void DockViewers()
        {
            var documents = Viewers.Where(viewer => viewer.DefaultDockState == DockState.Document).ToList();
            for (int row = 0; row < documents.Count; row++)
            {
                if (row == 0) documents[row].Show(DockPanel, DockState.Document);
                else documents[row].Show(documents[row - 1].Pane, DockAlignment.Bottom, (documents.Count - row) / (documents.Count - row + 1.0));
            }
            // The remaining viewers, the spike views among them, are placed by their own
            // RestoreView.
            foreach (var viewer in Viewers.Except(documents))
                viewer.RestoreView(DockPanel);
        }

        /// <summary>
        /// The filters of a data type: its Default preset, applied first, and None, which ends the
        /// chain.
        /// </summary>
        private static FilterModel CreateFilterModel(FilterDataTypes dataType, float frequency)
        {
            Filter defaultFilter;
            switch (dataType)
            {
                case FilterDataTypes.Spike:
                case FilterDataTypes.Audio:
                    // Spike and audio data get a Butterworth high-pass at 100 Hz by default;
                    // continuous data gets one at 1 Hz.
                    defaultFilter = new Butterworth("Default", frequency, 2, new FilterHighLowPass(100, FilterPassType.HighPass));
                    break;
                default:
                    defaultFilter = new Butterworth("Default", frequency, 2, new FilterHighLowPass(1, FilterPassType.HighPass));
                    break;
            }
            // One None instance fills the trailing slots of both arrays.
            var none = new Butterworth("None", frequency, 2, new FilterHighLowPass(1, FilterPassType.HighPass));
            return new FilterModel(new[] { defaultFilter, none, none }, new[] { defaultFilter, none }, frequency);
        }

        /// <summary>
        /// Lets go of the recording shown: its viewers, presenters, models and preprocessor.
        /// </summary>
        private void CloseRecording()
        {
            // Playback stops before the audio model it plays from is released.
            AudioPlayer.StopPlaying();
            // Presenters are disposed before the viewers, so their handlers on the shared models
            // come off first.
            Presenters.ForEach(presenter => presenter.Dispose());
            Presenters.Clear();
            Viewers.ForEach(viewer => viewer.Dispose());
            Viewers.Clear();
            // Only the three filterable models are disposed; the others are just dropped. The
            // null-conditional covers data types the recording lacked.
            foreach (var model in new FilterableModel[] { ContinuousDataModel, SpikeModel, AudioModel })
                model?.Dispose();
            DataPreprocessor?.Dispose();
            DataPreprocessor = null;
            FileCollection = null;
            ChannelSelectionModel = null;
            ContinuousDataModel = null;
            SpikeModel = null;
            AudioModel = null;
            MotionSensorModel = null;
            MultipleMagnetometerModel = null;
            AltimeterModel = null;
            ThermistorModel = null;
            AltimeterPresenter = null;
            ThermistorPresenter = null;
            // The reset lets the next recording's first thermistor extraction start afresh.
            isFirstThermistorValueInitialized = false;
        }

        #endregion

        #region Extraction

        /// <summary>
        /// Reads the data of the window from the bytes in memory into the model of each data type.
        /// </summary>
        private void DataPreprocessor_DataIndicesUpdated(object sender, EventArgs e)
        {
            // The bytes in memory may span several files, so the window is found relative to the
            // start time of the first file held.
            var firstFileInMemory = DataPreprocessor.FileIndicesToRead[0];
            var startTimeOfDataInMs = FileCollection.RelativeStartTimesOfFiles[firstFileInMemory];
            var startTime = ControllerModel.StartTime;
            var timeSpan = ControllerModel.TimeSpan;
            var newFileCollection = FileCollection as NewFileCollectionAttributes;
            // Old-format recordings hold all data types in one block of bytes. New-format
            // recordings are split into per-type partitions, which BytesOf cuts out by start, size
            // and block size.
            DataExtractor extractor = newFileCollection == null ? (DataExtractor)OldFileFormatDataExtractor : NewFileFormatDataExtractor;
            byte[] BytesOf(DataTypes dataType) => newFileCollection == null ? DataPreprocessor.BytesInMemory
                : NewFileFormatDataExtractor.ExtractByteDataByType(DataPreprocessor.BytesInMemory, newFileCollection.Partitions[dataType].Start,
                    newFileCollection.Partitions[dataType].Size, newFileCollection.BlockSize);

            if (ContinuousDataModel != null)
            {
                // Neural columns get the filter buffers on both sides and are scaled by
                // MicrovoltsPerCount. The same columns then feed spike detection.
                var (channels, startOfView, pointsInView, nullPoints) = ExtractColumns(extractor, BytesOf(DataTypes.Neural), startTimeOfDataInMs,
                    FileCollection.NumberOfColumns, DataPreprocessor.PreNeuralBuffer, DataPreprocessor.PostNeuralBuffer, MicrovoltsPerCount);
                ContinuousDataModel.SetData(channels, startOfView, pointsInView, nullPoints);
                // The spike window, hysteresis and view start are set before SetData, so detection
                // uses the current spike settings.
                SpikeModel.PreSpikeInPoints = DataPreprocessor.PreSpikeInPoints;
                SpikeModel.PostSpikeInPoints = DataPreprocessor.PostSpikeInPoints;
                SpikeModel.Hysteresis = SpikeParametersModel.Hysteresis;
                SpikeModel.ViewStartTimeInS = startTime;
                SpikeModel.SetData(channels, startOfView, pointsInView, nullPoints);
            }
            if (AudioModel != null)
            {
                // Audio gets a leading buffer only and stays in raw counts, with a scale of 1.
                var (channels, startOfView, pointsInView, nullPoints) = ExtractColumns(extractor, BytesOf(DataTypes.Audio), startTimeOfDataInMs,
                    FileCollection.NumberOfColumns, DataPreprocessor.AudioBufferInPoints, 0, 1);
                AudioModel.SetData(channels, startOfView, pointsInView, nullPoints);
            }
            if (MotionSensorModel != null)
                MotionSensorModel.SetData(extractor.ExtractMotionSensorData(BytesOf(DataTypes.MotionSensor), startTime, timeSpan, startTimeOfDataInMs,
                    FileCollection.StartTimesOfFilesInMs[firstFileInMemory]));
            if (MultipleMagnetometerModel != null)
            {
                // Multiple magnetometer, altimeter and thermistor data are read with the
                // new-format extractor, whichever extractor was chosen above.
                var data = NewFileFormatDataExtractor.ExtractMultipleMagnetometerData(BytesOf(DataTypes.Multiple_Magnetometer), out var nullPoints,
                    startTime, timeSpan, FileCollection.StartTimesOfFilesInMs, firstFileInMemory);
                MultipleMagnetometerModel.SetData(data, nullPoints);
            }
            if (AltimeterModel != null)
            {
                var bytes = BytesOf(DataTypes.Altimeter);
                // The altimeter's sampling frequency is read from the first record that carries
                // its ID. If no record is found, -1 skips the altimeter for this window.
                var firstRecord = Extensions.FindSubarray(bytes, NewFileFormat.Altimeter.ConstId).DefaultIfEmpty(-1).First();
                if (firstRecord >= 0)
                {
                    // The block period in ms is 1000 divided by that frequency in integer
                    // arithmetic: 25 gives 40, and 3 gives 333.
                    var blockPeriod = 1000 / BitConverter.ToUInt32(bytes, firstRecord + NewFileFormat.Altimeter.SamplingFrequencyPosition);
                    AltimeterModel.SetData(NewFileFormatDataExtractor.ExtractAltimeterData(bytes, out var nullPoints, startTime, timeSpan,
                        FileCollection.StartTimesOfFilesInMs, firstFileInMemory, blockPeriod), nullPoints);
                    // These two presenters are redrawn here directly rather than through a model
                    // event.
                    AltimeterPresenter.UpdateDataInView();
                }
            }
            if (ThermistorModel != null)
            {
                ThermistorModel.ThermistorStruct = NewFileFormatDataExtractor.ExtractThermistorData(BytesOf(DataTypes.Thermistor), out var nullPoints,
                    startTime, timeSpan, FileCollection.StartTimesOfFilesInMs, firstFileInMemory, isFirstThermistorValueInitialized);
                // The flag is set after the call, so only the first extraction of a recording
                // passes false.
                isFirstThermistorValueInitialized = true;
                // Raw values become degrees before the redraw.
                ThermistorModel.ConvertRawToDegrees();
                ThermistorPresenter.UpdateDataInView();
            }
        }

        /// <summary>
        /// The window of every column of interleaved 16-bit data with the buffers asked for around
        /// it, each value times the given scale; and where the view lies in it.
        /// </summary>
        private (List<double[]> Columns, int StartOfView, int PointsInView, int NullPoints) ExtractColumns(DataExtractor extractor, byte[] bytes,
            float startTimeOfDataInMs, int numberOfColumns, int preViewPoints, int postViewPoints, float scale)
        {
            int startOfView = 0, nullPoints = 0, postPoints = 0;
            // The extractor fills startOfView, nullPoints and postPoints through ref. A null
            // result is treated as an empty array, which yields empty columns.
            var data = extractor.ExtractByteDataToProcess(bytes, FileCollection.SamplingFrequency, ControllerModel.StartTime, ControllerModel.TimeSpan,
                startTimeOfDataInMs, numberOfColumns, ref startOfView, ref nullPoints, ref postPoints, preViewPoints, postViewPoints) ?? new byte[0];
            var columns = Enumerable.Range(0, numberOfColumns).Select(column =>
            {
                var columnBytes = extractor.ExtractChannel(data, column, numberOfColumns);
                var samples = new short[columnBytes.Length / 2];
                // Each pair of bytes becomes one 16-bit sample; an odd trailing byte is left out.
                Buffer.BlockCopy(columnBytes, 0, samples, 0, samples.Length * 2);
                // A sample is multiplied by the scale as a float and then widened, so with a scale
                // of 0.2, -500 becomes -100.
                return samples.Select(sample => (double)(sample * scale)).ToArray();
            }).ToList();
            // The points in view are the rows of all columns less the leading and trailing points.
            // For example, 12000 bytes over 2 columns is 3000 rows; with startOfView 500 and
            // postPoints 500, 2000 remain.
            return (columns, startOfView, data.Length / (2 * numberOfColumns) - startOfView - postPoints, nullPoints);
        }

        #endregion

        #region Menus and tool strip

        private void View_ChooseChannelsToDisplay(object sender, EventArgs e)
        {
            // Without neural data there are no channels to choose from.
            if (ChannelSelectionModel == null) return;
            var selection = ChannelSelectionModel;
            var view = new ChannelSelectionView(selection.ListOfNeuralChannelsInData);
            view.SuspendLayout();
            // The view's colours are lined up with the channels checked: every channel is checked
            // while they are set, so the view knows the colour of each.
            view.ListOfChannelsToDisplay = selection.ListOfNeuralChannelsInData;
            view.ColorList = selection.ColorList;
            view.ListOfChannelsToDisplay = selection.ListOfChannelsToDisplay;
            view.NumberOfChannelsInView = selection.NumberOfChannelsToDisplayInView;
            view.ResumeLayout();
            view.ApplyChannelSelection += (s, args) =>
            {
                // The view's choices are written into the shared selection model, which the
                // presenters observe.
                selection.Apply(view.ListOfChannelsToDisplay, view.NumberOfChannelsInView, view.ColorList);
                view.Close();
            };
            view.ShowView();
        }

        private void View_OpenSpikeSettings(object sender, EventArgs e)
        {
            ISpikeParametersView view = new SpikeParametersView();
            view.UpdateText(SpikeParametersModel.PreSpikeMs, SpikeParametersModel.PostSpikeMs, SpikeParametersModel.Hysteresis);
            view.Apply += (s, args) =>
            {
                // On invalid values the message is shown and the dialog stays open.
                if (!SpikeParametersModel.CheckValues(args.PreSpikeMs, args.PostSpikeMs, args.Hysteresis))
                {
                    MessageBox.Show(string.Format("The spike window must be from 0 to {0} ms in all, and the hysteresis 0 or more.", SpikeParametersModel.MaximumWindowMs),
                        "Spike settings", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // New spike settings change the buffers, so indices are fetched again, which
                // re-reads the window. With no recording loaded, the null-conditional also skips
                // reading FileCollection.
                DataPreprocessor?.GetDataIndices(AdvancedSettingsModel, SpikeParametersModel, FileCollection.SamplingFrequency);
                ((Form)view).Close();
            };
            view.Show();
        }

        private void View_OpenAdvancedSettings(object sender, EventArgs e)
        {
            IAdvancedSettingView view = new AdvancedSettingView();
            view.SetTextValues(AdvancedSettingsModel.AudioFilterBuffer, AdvancedSettingsModel.ContinuousFilterBuffer, AdvancedSettingsModel.SpikeFilterBuffer);
            view.SetContinuousDataStatus(AdvancedSettingsModel.IsContinuousDataPresent);
            view.SetAudioDataStatus(AdvancedSettingsModel.IsAudioDataPresent);
            view.OnApplyAdvancedSettings += (s, args) =>
            {
                AdvancedSettingsModel.ContinuousFilterBuffer = args.ContinuousFilterBuffer;
                AdvancedSettingsModel.SpikeFilterBuffer = args.SpikeFilterBuffer;
                AdvancedSettingsModel.AudioFilterBuffer = args.AudioFilterBuffer;
                // New filter buffers also need fresh indices, with the same null-conditional guard
                // as the spike settings.
                DataPreprocessor?.GetDataIndices(AdvancedSettingsModel, SpikeParametersModel, FileCollection.SamplingFrequency);
                view.Close();
            };
            view.Show();
        }

        private void View_SetMotionSensorRange(object sender, EventArgs e)
        {
            if (MotionSensorModel == null) return;
            var view = new MotionSensorRangeView(MotionSensorModel.AccelerometerRange, MotionSensorModel.GyroscopeRange, MotionSensorModel.MagnetometerRange);
            view.ApplyRanges += (s, ranges) =>
            {
                // Ranges arrive in accelerometer, gyroscope, magnetometer order, and the
                // controller view is told the same values.
                MotionSensorModel.AccelerometerRange = ranges[0];
                MotionSensorModel.GyroscopeRange = ranges[1];
                MotionSensorModel.MagnetometerRange = ranges[2];
                ControllerView.InitializeMotionSensorRange(ranges[0], ranges[1], ranges[2]);
                view.Close();
            };
            view.Show();
        }

        private void View_RestoreView(object sender, EventArgs e)
        {
            ControllerView.Show(DockPanel, ControllerView.DefaultDockState);
            // Restoring shows the controller again and redocks every viewer in its starting
            // layout.
            DockViewers();
        }

        /// <summary>
        /// Saves the viewer that holds the focus, which a click gives it: under Mono the dock
        /// panel's active content does not follow the clicks.
        /// </summary>
        private void View_TakeSnapshot(object sender, EventArgs e) =>
            (Viewers.FirstOrDefault(viewer => viewer.ContainsFocus) ?? DockPanel.ActiveContent as Viewer ?? DockPanel.ActiveDocument as Viewer ?? Viewers.FirstOrDefault())?.TakeSnapshot();

        private void View_PlayAudioInView(object sender, EventArgs e)
        {
            if (AudioModel == null) return;
            // The filtered audio is converted to bytes, amplified by the controller's volume, and
            // played at the recording's rate.
            AudioPlayer.PlayData(AudioModel.AmplifyAudio(AudioModel.ConvertFilteredDataToByte(), ControllerModel.Volume), AudioModel.Frequency);
        }

        private void AudioPlayer_OnSoundFinished(object sender, EventArgs e)
        {
            if (!isClosing) View.UpdateAudioButtonStatus(false);
        }

        private void View_OnFormClose(object sender, EventArgs e)
        {
            // The flag is set before teardown, so a playback end raised while closing leaves the
            // window alone.
            isClosing = true;
            CloseRecording();
            AudioPlayer.DisposeResources();
        }

        private IFilterable Filterable(FilterDataTypes dataType)
        {
            switch (dataType)
            {
                case FilterDataTypes.Continuous: return ContinuousDataModel;
                case FilterDataTypes.Spike: return SpikeModel;
                // Any data type other than continuous or spike maps to the audio model.
                default: return AudioModel;
            }
        }

        /// <summary>
        /// Shows the filters applied to a data type, in order, with their parameters.
        /// </summary>
        private void View_OnDisplayFilters(object sender, FiltersEventArgs e)
        {
            // If the model is missing, such as spikes in a recording without neural data, nothing
            // is shown.
            var filterModel = Filterable(e.DataType)?.FilterModel;
            if (filterModel == null) return;
            // The text is stored in the controller model before it is shown.
            ControllerModel.UpdateFilterInfo(DescribeFilters(filterModel));
            MessageBox.Show(ControllerModel.FilterInformation, e.DataType + " filters", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        internal static string DescribeFilters(FilterModel filterModel)
        {
            var text = new StringBuilder();
            // Filters are listed up to the first one named None, so the default chain gives a
            // single line.
            foreach (var filter in filterModel.FiltersToApply.TakeWhile(filter => filter.FilterName != "None"))
            {
                text.AppendFormat("{0}: {1} {2}, order {3}", filter.FilterName, filter.GetType().Name, filter.FilterPassType, filter.Order);
                // Band filters report their centre and bandwidth, all others a single cutoff, each
                // as the user asked for it.
                text.Append(filter.Cutoff is FilterBandType ? string.Format(", center {0} Hz, bandwidth {1} Hz", filter.UserRequestedCenterFrequency, filter.UserRequestedBandwidth)
                    : string.Format(", cutoff {0} Hz", filter.UserRequestedCutoffFrequency));
                if (filter is Chebyshev1 chebyshev1) text.AppendFormat(", pass band ripple {0} dB", chebyshev1.PassBandRipple);
                if (filter is Chebyshev2 chebyshev2) text.AppendFormat(", stop band attenuation {0} dB", chebyshev2.StopBandAttenuationDb);
                if (filter is Elliptic1 elliptic) text.AppendFormat(", pass band ripple {0} dB, roll off {1} dB", elliptic.PassBandRipple, elliptic.RollOff);
                text.AppendLine();
            }
            // If the first filter is None, nothing is listed and the fixed message is returned
            // instead.
            return text.Length == 0 ? "No filters are applied." : text.ToString();
        }

        #endregion
    }
}
