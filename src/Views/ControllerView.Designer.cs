namespace FileViewer.Views
{
    partial class ControllerView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panel = new System.Windows.Forms.Panel();
            this.groupTime = new System.Windows.Forms.GroupBox();
            this.labelStartTime = new System.Windows.Forms.Label();
            this.txtStartTime = new System.Windows.Forms.TextBox();
            this.labelTimeSpan = new System.Windows.Forms.Label();
            this.txtTimeSpan = new System.Windows.Forms.TextBox();
            this.groupNeural = new System.Windows.Forms.GroupBox();
            this.labelVoltageRange = new System.Windows.Forms.Label();
            this.cmbVoltageRange = new System.Windows.Forms.ComboBox();
            this.labelThreshold = new System.Windows.Forms.Label();
            this.numThreshold = new System.Windows.Forms.NumericUpDown();
            this.groupAudio = new System.Windows.Forms.GroupBox();
            this.labelAudioScale = new System.Windows.Forms.Label();
            this.cmbAudioScale = new System.Windows.Forms.ComboBox();
            this.labelVolume = new System.Windows.Forms.Label();
            this.numVolume = new System.Windows.Forms.NumericUpDown();
            this.groupMotionSensor = new System.Windows.Forms.GroupBox();
            this.labelAccelerometer = new System.Windows.Forms.Label();
            this.cmbAccelerometerScale = new System.Windows.Forms.ComboBox();
            this.labelGyroscope = new System.Windows.Forms.Label();
            this.cmbGyroscopeScale = new System.Windows.Forms.ComboBox();
            this.labelMagnetometer = new System.Windows.Forms.Label();
            this.cmbMagnetometerScale = new System.Windows.Forms.ComboBox();
            this.groupMultipleMagnetometer = new System.Windows.Forms.GroupBox();
            this.chkSensors = new System.Windows.Forms.CheckedListBox();
            this.labelSensorScale = new System.Windows.Forms.Label();
            this.cmbSensorScale = new System.Windows.Forms.ComboBox();
            this.groupAltimeter = new System.Windows.Forms.GroupBox();
            this.labelAltimeterRange = new System.Windows.Forms.Label();
            this.numAltimeterRange = new System.Windows.Forms.NumericUpDown();
            this.groupThermistor = new System.Windows.Forms.GroupBox();
            this.labelThermistorRange = new System.Windows.Forms.Label();
            this.numThermistorRange = new System.Windows.Forms.NumericUpDown();
            this.SuspendLayout();
            // 
            // groupTime
            // 
            this.groupTime.Location = new System.Drawing.Point(3, 3);
            this.groupTime.Name = "groupTime";
            this.groupTime.Size = new System.Drawing.Size(200, 75);
            this.groupTime.Text = "Time (s)";
            this.panel.Controls.Add(this.groupTime);
            // 
            // labelStartTime
            // 
            this.labelStartTime.Location = new System.Drawing.Point(6, 20);
            this.labelStartTime.Name = "labelStartTime";
            this.labelStartTime.Size = new System.Drawing.Size(90, 22);
            this.labelStartTime.Text = "Start time";
            this.groupTime.Controls.Add(this.labelStartTime);
            // 
            // txtStartTime
            // 
            this.txtStartTime.Location = new System.Drawing.Point(100, 18);
            this.txtStartTime.Name = "txtStartTime";
            this.txtStartTime.Size = new System.Drawing.Size(90, 22);
            this.groupTime.Controls.Add(this.txtStartTime);
            // 
            // labelTimeSpan
            // 
            this.labelTimeSpan.Location = new System.Drawing.Point(6, 46);
            this.labelTimeSpan.Name = "labelTimeSpan";
            this.labelTimeSpan.Size = new System.Drawing.Size(90, 22);
            this.labelTimeSpan.Text = "Time span";
            this.groupTime.Controls.Add(this.labelTimeSpan);
            // 
            // txtTimeSpan
            // 
            this.txtTimeSpan.Location = new System.Drawing.Point(100, 44);
            this.txtTimeSpan.Name = "txtTimeSpan";
            this.txtTimeSpan.Size = new System.Drawing.Size(90, 22);
            this.groupTime.Controls.Add(this.txtTimeSpan);
            // 
            // groupNeural
            // 
            this.groupNeural.Location = new System.Drawing.Point(3, 82);
            this.groupNeural.Name = "groupNeural";
            this.groupNeural.Size = new System.Drawing.Size(200, 75);
            this.groupNeural.Text = "Neural (uV)";
            this.panel.Controls.Add(this.groupNeural);
            // 
            // labelVoltageRange
            // 
            this.labelVoltageRange.Location = new System.Drawing.Point(6, 20);
            this.labelVoltageRange.Name = "labelVoltageRange";
            this.labelVoltageRange.Size = new System.Drawing.Size(90, 22);
            this.labelVoltageRange.Text = "Voltage range";
            this.groupNeural.Controls.Add(this.labelVoltageRange);
            // 
            // cmbVoltageRange
            // 
            this.cmbVoltageRange.Location = new System.Drawing.Point(100, 18);
            this.cmbVoltageRange.Name = "cmbVoltageRange";
            this.cmbVoltageRange.Size = new System.Drawing.Size(90, 22);
            this.cmbVoltageRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.groupNeural.Controls.Add(this.cmbVoltageRange);
            // 
            // labelThreshold
            // 
            this.labelThreshold.Location = new System.Drawing.Point(6, 46);
            this.labelThreshold.Name = "labelThreshold";
            this.labelThreshold.Size = new System.Drawing.Size(90, 22);
            this.labelThreshold.Text = "Threshold";
            this.groupNeural.Controls.Add(this.labelThreshold);
            // 
            // numThreshold
            // 
            this.numThreshold.Location = new System.Drawing.Point(100, 44);
            this.numThreshold.Name = "numThreshold";
            this.numThreshold.Size = new System.Drawing.Size(90, 22);
            this.numThreshold.Minimum = new decimal(-5000);
            this.numThreshold.Maximum = new decimal(5000);
            this.numThreshold.Increment = new decimal(10);
            this.numThreshold.DecimalPlaces = 0;
            this.groupNeural.Controls.Add(this.numThreshold);
            // 
            // groupAudio
            // 
            this.groupAudio.Location = new System.Drawing.Point(3, 161);
            this.groupAudio.Name = "groupAudio";
            this.groupAudio.Size = new System.Drawing.Size(200, 75);
            this.groupAudio.Text = "Audio";
            this.panel.Controls.Add(this.groupAudio);
            // 
            // labelAudioScale
            // 
            this.labelAudioScale.Location = new System.Drawing.Point(6, 20);
            this.labelAudioScale.Name = "labelAudioScale";
            this.labelAudioScale.Size = new System.Drawing.Size(90, 22);
            this.labelAudioScale.Text = "Audio scale";
            this.groupAudio.Controls.Add(this.labelAudioScale);
            // 
            // cmbAudioScale
            // 
            this.cmbAudioScale.Location = new System.Drawing.Point(100, 18);
            this.cmbAudioScale.Name = "cmbAudioScale";
            this.cmbAudioScale.Size = new System.Drawing.Size(90, 22);
            this.cmbAudioScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.groupAudio.Controls.Add(this.cmbAudioScale);
            // 
            // labelVolume
            // 
            this.labelVolume.Location = new System.Drawing.Point(6, 46);
            this.labelVolume.Name = "labelVolume";
            this.labelVolume.Size = new System.Drawing.Size(90, 22);
            this.labelVolume.Text = "Volume";
            this.groupAudio.Controls.Add(this.labelVolume);
            // 
            // numVolume
            // 
            this.numVolume.Location = new System.Drawing.Point(100, 44);
            this.numVolume.Name = "numVolume";
            this.numVolume.Size = new System.Drawing.Size(90, 22);
            this.numVolume.Minimum = new decimal(0);
            this.numVolume.Maximum = new decimal(20);
            this.numVolume.Increment = new decimal(1);
            this.numVolume.DecimalPlaces = 0;
            this.groupAudio.Controls.Add(this.numVolume);
            // 
            // groupMotionSensor
            // 
            this.groupMotionSensor.Location = new System.Drawing.Point(3, 240);
            this.groupMotionSensor.Name = "groupMotionSensor";
            this.groupMotionSensor.Size = new System.Drawing.Size(200, 101);
            this.groupMotionSensor.Text = "Motion sensor scale";
            this.panel.Controls.Add(this.groupMotionSensor);
            // 
            // labelAccelerometer
            // 
            this.labelAccelerometer.Location = new System.Drawing.Point(6, 20);
            this.labelAccelerometer.Name = "labelAccelerometer";
            this.labelAccelerometer.Size = new System.Drawing.Size(90, 22);
            this.labelAccelerometer.Text = "Accelerometer";
            this.groupMotionSensor.Controls.Add(this.labelAccelerometer);
            // 
            // cmbAccelerometerScale
            // 
            this.cmbAccelerometerScale.Location = new System.Drawing.Point(100, 18);
            this.cmbAccelerometerScale.Name = "cmbAccelerometerScale";
            this.cmbAccelerometerScale.Size = new System.Drawing.Size(90, 22);
            this.cmbAccelerometerScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.groupMotionSensor.Controls.Add(this.cmbAccelerometerScale);
            // 
            // labelGyroscope
            // 
            this.labelGyroscope.Location = new System.Drawing.Point(6, 46);
            this.labelGyroscope.Name = "labelGyroscope";
            this.labelGyroscope.Size = new System.Drawing.Size(90, 22);
            this.labelGyroscope.Text = "Gyroscope";
            this.groupMotionSensor.Controls.Add(this.labelGyroscope);
            // 
            // cmbGyroscopeScale
            // 
            this.cmbGyroscopeScale.Location = new System.Drawing.Point(100, 44);
            this.cmbGyroscopeScale.Name = "cmbGyroscopeScale";
            this.cmbGyroscopeScale.Size = new System.Drawing.Size(90, 22);
            this.cmbGyroscopeScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.groupMotionSensor.Controls.Add(this.cmbGyroscopeScale);
            // 
            // labelMagnetometer
            // 
            this.labelMagnetometer.Location = new System.Drawing.Point(6, 72);
            this.labelMagnetometer.Name = "labelMagnetometer";
            this.labelMagnetometer.Size = new System.Drawing.Size(90, 22);
            this.labelMagnetometer.Text = "Magnetometer";
            this.groupMotionSensor.Controls.Add(this.labelMagnetometer);
            // 
            // cmbMagnetometerScale
            // 
            this.cmbMagnetometerScale.Location = new System.Drawing.Point(100, 70);
            this.cmbMagnetometerScale.Name = "cmbMagnetometerScale";
            this.cmbMagnetometerScale.Size = new System.Drawing.Size(90, 22);
            this.cmbMagnetometerScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.groupMotionSensor.Controls.Add(this.cmbMagnetometerScale);
            // 
            // groupMultipleMagnetometer
            // 
            this.groupMultipleMagnetometer.Location = new System.Drawing.Point(3, 345);
            this.groupMultipleMagnetometer.Name = "groupMultipleMagnetometer";
            this.groupMultipleMagnetometer.Size = new System.Drawing.Size(200, 105);
            this.groupMultipleMagnetometer.Text = "Multiple magnetometer (uT)";
            this.panel.Controls.Add(this.groupMultipleMagnetometer);
            // 
            // chkSensors
            // 
            this.chkSensors.Location = new System.Drawing.Point(6, 18);
            this.chkSensors.Name = "chkSensors";
            this.chkSensors.Size = new System.Drawing.Size(90, 22);
            this.chkSensors.CheckOnClick = true;
            this.chkSensors.Height = 52;
            this.groupMultipleMagnetometer.Controls.Add(this.chkSensors);
            // 
            // labelSensorScale
            // 
            this.labelSensorScale.Location = new System.Drawing.Point(100, 18);
            this.labelSensorScale.Name = "labelSensorScale";
            this.labelSensorScale.Size = new System.Drawing.Size(90, 22);
            this.labelSensorScale.Text = "Range";
            this.groupMultipleMagnetometer.Controls.Add(this.labelSensorScale);
            // 
            // cmbSensorScale
            // 
            this.cmbSensorScale.Location = new System.Drawing.Point(100, 44);
            this.cmbSensorScale.Name = "cmbSensorScale";
            this.cmbSensorScale.Size = new System.Drawing.Size(90, 22);
            this.cmbSensorScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.groupMultipleMagnetometer.Controls.Add(this.cmbSensorScale);
            // 
            // groupAltimeter
            // 
            this.groupAltimeter.Location = new System.Drawing.Point(3, 454);
            this.groupAltimeter.Name = "groupAltimeter";
            this.groupAltimeter.Size = new System.Drawing.Size(200, 50);
            this.groupAltimeter.Text = "Altimeter";
            this.panel.Controls.Add(this.groupAltimeter);
            // 
            // labelAltimeterRange
            // 
            this.labelAltimeterRange.Location = new System.Drawing.Point(6, 20);
            this.labelAltimeterRange.Name = "labelAltimeterRange";
            this.labelAltimeterRange.Size = new System.Drawing.Size(90, 22);
            this.labelAltimeterRange.Text = "Range (m)";
            this.groupAltimeter.Controls.Add(this.labelAltimeterRange);
            // 
            // numAltimeterRange
            // 
            this.numAltimeterRange.Location = new System.Drawing.Point(100, 18);
            this.numAltimeterRange.Name = "numAltimeterRange";
            this.numAltimeterRange.Size = new System.Drawing.Size(90, 22);
            this.numAltimeterRange.Minimum = new decimal(1);
            this.numAltimeterRange.Maximum = new decimal(10000);
            this.numAltimeterRange.Increment = new decimal(1);
            this.numAltimeterRange.DecimalPlaces = 0;
            this.groupAltimeter.Controls.Add(this.numAltimeterRange);
            // 
            // groupThermistor
            // 
            this.groupThermistor.Location = new System.Drawing.Point(3, 508);
            this.groupThermistor.Name = "groupThermistor";
            this.groupThermistor.Size = new System.Drawing.Size(200, 50);
            this.groupThermistor.Text = "Thermistor";
            this.panel.Controls.Add(this.groupThermistor);
            // 
            // labelThermistorRange
            // 
            this.labelThermistorRange.Location = new System.Drawing.Point(6, 20);
            this.labelThermistorRange.Name = "labelThermistorRange";
            this.labelThermistorRange.Size = new System.Drawing.Size(90, 22);
            this.labelThermistorRange.Text = "Range (deg C)";
            this.groupThermistor.Controls.Add(this.labelThermistorRange);
            // 
            // numThermistorRange
            // 
            this.numThermistorRange.Location = new System.Drawing.Point(100, 18);
            this.numThermistorRange.Name = "numThermistorRange";
            this.numThermistorRange.Size = new System.Drawing.Size(90, 22);
            this.numThermistorRange.Minimum = new decimal(1);
            this.numThermistorRange.Maximum = new decimal(100);
            this.numThermistorRange.Increment = new decimal(1);
            this.numThermistorRange.DecimalPlaces = 0;
            this.groupThermistor.Controls.Add(this.numThermistorRange);
            // 
            // panel
            // 
            this.panel.AutoScroll = true;
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Name = "panel";
            // 
            // ControllerView
            // 
            this.ClientSize = new System.Drawing.Size(210, 570);
            this.CloseButtonVisible = false;
            this.Controls.Add(this.panel);
            this.Name = "ControllerView";
            this.Text = "Controller";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.GroupBox groupTime;
        private System.Windows.Forms.Label labelStartTime;
        private System.Windows.Forms.TextBox txtStartTime;
        private System.Windows.Forms.Label labelTimeSpan;
        private System.Windows.Forms.TextBox txtTimeSpan;
        private System.Windows.Forms.GroupBox groupNeural;
        private System.Windows.Forms.Label labelVoltageRange;
        private System.Windows.Forms.ComboBox cmbVoltageRange;
        private System.Windows.Forms.Label labelThreshold;
        private System.Windows.Forms.NumericUpDown numThreshold;
        private System.Windows.Forms.GroupBox groupAudio;
        private System.Windows.Forms.Label labelAudioScale;
        private System.Windows.Forms.ComboBox cmbAudioScale;
        private System.Windows.Forms.Label labelVolume;
        private System.Windows.Forms.NumericUpDown numVolume;
        private System.Windows.Forms.GroupBox groupMotionSensor;
        private System.Windows.Forms.Label labelAccelerometer;
        private System.Windows.Forms.ComboBox cmbAccelerometerScale;
        private System.Windows.Forms.Label labelGyroscope;
        private System.Windows.Forms.ComboBox cmbGyroscopeScale;
        private System.Windows.Forms.Label labelMagnetometer;
        private System.Windows.Forms.ComboBox cmbMagnetometerScale;
        private System.Windows.Forms.GroupBox groupMultipleMagnetometer;
        private System.Windows.Forms.CheckedListBox chkSensors;
        private System.Windows.Forms.Label labelSensorScale;
        private System.Windows.Forms.ComboBox cmbSensorScale;
        private System.Windows.Forms.GroupBox groupAltimeter;
        private System.Windows.Forms.Label labelAltimeterRange;
        private System.Windows.Forms.NumericUpDown numAltimeterRange;
        private System.Windows.Forms.GroupBox groupThermistor;
        private System.Windows.Forms.Label labelThermistorRange;
        private System.Windows.Forms.NumericUpDown numThermistorRange;
    }
}
