using System;
using System.Collections.ObjectModel;
using WeifenLuo.WinFormsUI.Docking;

namespace FileViewer.Views
{
    /// <summary>
    /// Defines the properties and methods associated with a interface.
    /// </summary>
    public interface IControllerView
    {
        /// <summary>
        /// Raised when the user changes the start time
        /// </summary>
        event EventHandler StartTimeChange;

        /// <summary>
        /// Each event is raised when its control changes. Listeners read the new value from the
        /// matching property.
        /// </summary>
        event EventHandler TimespanChange;

        event EventHandler VoltageRangeChange;

        event EventHandler ThresholdChange;

        event EventHandler AudioScaleChange;

        event EventHandler VolumeChange;

        event EventHandler AccelerometerScaleChange;

        event EventHandler GyroscopeScaleChange;

        event EventHandler MagnetometerScaleChange;

        /// <summary>
        /// Custom event
        /// raised when the user chooses multiple magnetometer channels to view
        /// </summary>
        event MultipleMagnetometerEventHandler MultipleMagnetometerSensorChange;

        event AltimeterRangeEventHandler AltimeterRangeChange;

        event ThermistorRangeEventHandler ThermistorRangeChange;

        /// <summary>
        /// Indices of the magnetometer sensors chosen for viewing.
        /// </summary>
        int[] MultipleMagnetometerSelectedIndices { get; set; }

        /// <summary>
        /// Where to show the view
        /// </summary>
        DockState DefaultDockState { get; set; }

        /// <summary>
        /// Held as text, so listeners parse it themselves.
        /// </summary>
        string StartTime { get; set; }

        string TimeSpan { get; set; }

        /// <summary>
        /// Gets or sets the VoltageRange index that is selected
        /// </summary>
        int VoltageRangeIndex { get; set; }

        /// <summary>
        /// Gets or sets the AudioScaleIndex
        /// </summary>
        int AudioScaleIndex { get; set; }

        /// <summary>
        /// These indices select entries in MotionSensorOptions.
        /// </summary>
        int AccelerometerScaleIndex { get; set; }
        int GyroscopeScaleIndex { get; set; }
        int MagnetometerScaleIndex { get; set; }

        /// <summary>
        /// Fixed choice lists that the index properties refer to.
        /// </summary>
        ReadOnlyCollection<decimal> AudioScaleOptions { get; }

        ReadOnlyCollection<int> VoltageRangeOptions { get; }

        ReadOnlyCollection<float> MotionSensorOptions { get; }

        ReadOnlyCollection<float> MultipleMagnetometerOptions { get; }

        /// <summary>
        /// Gets or sets the threshold in the threshold text box
        /// </summary>
        decimal Threshold { get; set; }

        /// <summary>
        /// Updates View controls to the data type(s) present in data
        /// </summary>
        /// <param name="dataTypesPresent">Data types present in data</param>
        void EnableUserControls(DataTypes dataTypesPresent);

        /// <summary>
        /// Changes the status of the threshold UI
        /// </summary>
        /// <param name="status">Status of the threshold UI</param>
        void UpdateThresholdUIStatus(bool status);

        /// <summary>
        /// Changes the status of the UI for updating the voltage
        /// </summary>
        /// <param name="status">Status of the voltage reading UI</param>
        void UpdateVoltageUIStatus(bool status);

        /// <summary>
        /// Shows Controller View
        /// </summary>
        /// <param name="dockPanel">DockPanel to show viewer</param>
        /// <param name="dockState">Position of the viewer</param>
        void Show(DockPanel dockPanel, DockState dockState);

        /// <summary>
        /// Enables audio controls
        /// </summary>
        /// <param name="status">Status of audio controls</param>
        void EnableAudioControl(bool status);

        /// <summary>
        /// Shows motion sensor controls
        /// </summary>
        /// <param name="status"> True if shown and false otherwise</param>
        void EnableMotionSensorControl(bool status);

        /// <summary>
        /// Initializes the max and min ranges that will be set in hte UI by the
        /// Viewer User Control
        /// </summary>
        /// <param name="accelerometerMax">Accelerometer range</param>
        /// <param name="gyroscopeMax">gyroscope range</param>
        /// <param name="magnetometerMax">Magnetometer range</param>
        void InitializeMotionSensorRange(float accelerometerMax, float gyroscopeMax, float magnetometerMax);
    }
}
