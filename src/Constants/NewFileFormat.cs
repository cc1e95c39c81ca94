namespace FileViewer.Constants
{
    class NewFileFormat
    {
        #region header
        public class FileHeader
        {
            // 8 bytes. MPF files with this ConstantId have a new offset scheme.
            public const int ConstantIdOffset = 0;
            /// <summary>
            /// Magic number at offset 0 that identifies files using this offset scheme.
            /// </summary>
            public const ulong ConstantId = 1311862289879044335UL; // This can be used for checking that the header is in order
            // 4 bytes with the File Format ID 
            public const int FileFormatIdOffset = 8;
            // 4 bytes with the max size of the whole block. This informs us of which offset we have to 
            // go for to find the next block in the file.
            public const int BlockSizeOffset = 12;
            // 8 bytes, the timestamp called when the file was saved in ms. This is the base valid when the sensors were initiated.
            public const int TimestampOffset = 16;
            public class PartitionInformation
            {
                /// The partitions are found after the Timestamp. They start with:
                /// Data source Identifier, a 4 bytes number which is in turn
                /// subdivided in:
                /// BYTE 3: 
                /// BIT 7 ~ ALWAYS = 0
                /// BIT 6-0 ~ SPARSE_RATE = X
                /// BYTE 2:
                /// BIT 7-5 ~ NumberOfOverlappingPackagesInPartition
                /// BIT 4-0 ~ ID_IN_PARTITION
                /// BYTE 1: NOT USED
                /// BYTE 0: DATA_TYPE 0xGH
                /// 0x01 ~ FCMAIN_DATA_TYPE_RAW_MPF
                /// 0x02 ~ MOTION_SENSOR_DATA_TYPE_RAW_MPF
                /// 0x03 ~ THERMISTOR_DATA_TYPE_RAW_MPF
                /// 0x04 ~ ALTIMETER_DATA_TYPE_RAW_MPF
                /// 0x05 ~ MULTIPLE_MAGNETOMETER_DATA_TYPE_RAW_MPF
                public const int DataTypeOffset = 0;
                /// THEN there is the START InDICES in 4 bytes and the sizes of the partitions in 4 bytes.
                public const int PartitionStartOffset = 4;
                public const int PartitionSizeOffset = 8;
                /// The sizes in bytes of one partition section. Useful for accessing the data.
                public const int PartitionSizeInBytes = 12;

            }
            /// 4 bytes. Size of a block, including header.
            /// NOT USED: x4: 120 ints, starting 24 bytes in, are Data Source Identifiers and Indexes (above)
            /// Then start the data streaming.
            public const int PartitionInformationOffset = 24;
            /// <summary>
            /// Header bytes that come before the block data.
            /// </summary>
            public const int SizeOfHeader = 108;
        }
        #endregion
        #region MultipleMagnetometer
        public class MultipleMagnetometer
        {
            /// <summary>
            /// A 4-byte marker that starts each block; FindSubarray searches for it.
            /// </summary>
            public static readonly byte[] ConstId = new byte[] { 0x58, 0x58, 0x58, 0x58 };
            public const int NumberOfBits = 18;
            public const float Sensitivity = 0.01f; //uT
            public const float MaxValue = 1200f; //uT
            public const int HeaderSizeInBytes = 16;
            public const int SamplingFrequency = 1000;
            public const int ConstIdByteIdx = 0;
            public const int BlockNumberIdx = 4;
            public const int TimeStampIdx = 8;
            public const int NumberOfRecordsIdx = 12;
            /// <summary>
            /// 36 bytes = 3 sensors by 3 axes by 4-byte ints.
            /// </summary>
            public const int NumberOfBytesInRecord = 36;
            public const int NumberOfAxes = 3;
            public const int NumberOfSensors = 3;
        }
        #endregion
        #region Altimeter
        public class Altimeter
        {
            public static readonly byte[] ConstId = new byte[] { 0x50, 0x50, 0x50, 0x50 };
            public const int ConstIdPosition = 0;
            public const int SamplingFrequencyPosition = 4;
            public const int DataCountPosition = 8;
            public const int TimestampPosition = 12;
            /// <summary>
            /// The first pressure record follows this header.
            /// </summary>
            public const int AltimeterHeaderSizeInBytes = 16;
            /// <summary>
            /// With CountsPerPa these convert raw counts to pressure and then to altitude relative
            /// to sea level.
            /// </summary>
            public const float PaPerM = -11.5f;
            public const float CountsPerPa = 40.96f;
            public const float AtmosphericPressureSeaLevel = 101325f; //Pa

        }

        #endregion
        #region Thermistor
        public class Thermistor
        {
            public static readonly byte[] ConstId = new byte[] { 0x54, 0x54, 0x54, 0x54 };
            public const int ConstIdPosition = 0;
            public const int PeriodMsPosition = 4;
            public const int DataCountPosition = 8;
            public const int TimestampPosition = 12;
            public const int ThermistorDataPosition = 16;
            public const int NumberOfSensors = 4;
        }

        #endregion

    }
}
