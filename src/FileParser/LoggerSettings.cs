/*
 * Maps each logger type to its column count, the kind of data it records and its sampling
 * frequency in Hz. FileCollectionAttributes reads all three values through the lookups below, and
 * NewFileCollectionAttributes reads the data type for the logger's own partition.
 */
using System.Collections.Generic;

namespace FileViewer.FileParser
{
    /// <summary>
    /// The logger settings table: the columns of each logger, what they hold and their sampling
    /// frequency.
    /// </summary>
    public static class LoggerSettings
    {
        /// <summary>
        /// This is the rate of every logger in the table except MouseLog16C, which samples at 30000
        /// Hz.
        /// </summary>
        private const float StandardFrequency = 32000f;

        /// <summary>
        /// LPMouse8, MicroStim and Xtrode take their column count from
        /// ConstantValues.DefaultNumberOfChannels, while both audio loggers and MS9 have one
        /// column.
        /// </summary>
        private static readonly Dictionary<LoggerType, (int Columns, DataTypes DataType, float SamplingFrequency)> Table =
            new Dictionary<LoggerType, (int, DataTypes, float)>
            {
                { LoggerType.SpikeLog16, (16, DataTypes.Neural, StandardFrequency) },
                { LoggerType.MouseLog16, (16, DataTypes.Neural, StandardFrequency) },
                { LoggerType.MouseLog16B, (16, DataTypes.Neural, StandardFrequency) },
                { LoggerType.MouseLog16C, (16, DataTypes.Neural, 30000f) },
                { LoggerType.LPMouse8, (Constants.ConstantValues.DefaultNumberOfChannels, DataTypes.Neural, StandardFrequency) },
                { LoggerType.MicroStim, (Constants.ConstantValues.DefaultNumberOfChannels, DataTypes.Neural, StandardFrequency) },
                { LoggerType.Xtrode, (Constants.ConstantValues.DefaultNumberOfChannels, DataTypes.Neural, StandardFrequency) },
                { LoggerType.MouseLog16V, (32, DataTypes.Neural, StandardFrequency) },
                { LoggerType.RatLog64, (64, DataTypes.Neural, StandardFrequency) },
                { LoggerType.SpikeLog64, (64, DataTypes.Neural, StandardFrequency) },
                { LoggerType.RatLog128, (128, DataTypes.Neural, StandardFrequency) },
                { LoggerType.AudioLog1, (1, DataTypes.Audio, StandardFrequency) },
                { LoggerType.AudioLog2, (1, DataTypes.Audio, StandardFrequency) },
                { LoggerType.MS9, (1, DataTypes.MotionSensor, StandardFrequency) },
            };

        /// <summary>
        /// Each lookup indexes the dictionary directly, so a LoggerType that is defined but absent
        /// from the table throws KeyNotFoundException instead of returning a default.
        /// </summary>
        public static int Columns(LoggerType logger) => Table[logger].Columns;

        public static DataTypes DataType(LoggerType logger) => Table[logger].DataType;

        public static float SamplingFrequency(LoggerType logger) => Table[logger].SamplingFrequency;
    }
}
