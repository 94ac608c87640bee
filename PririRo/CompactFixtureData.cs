/*
 * Holds one fixture measurement as a serializable record: tracking data, flags, summary
 * photometric values, spectrometer and warmup settings, and several sections kept as raw byte
 * arrays. ToRawData writes a record to bytes with BinaryFormatter after clearing FixDat, and
 * FromRawData reads such bytes back into a record. The byte-array sections are stored as given and
 * never parsed here.
 */
using System;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace PririRo
{
    /// <summary>
    /// BinaryFormatter accepts only types marked Serializable, and any object placed in an
    /// object-typed field must be serializable too, or Serialize throws.
    /// </summary>
    [Serializable]
    public class CompactFixtureData
    {
        public int StreamCoding = 0;
        public int Initial_StreamCoding = 0;

        public int Version;


        public DateTimeOffset Local_Created_DateTimeOffset;
        public object FixDat = null;


        public string Tracking_IP;
        public string Tracking_Country;
        public string Tracking_City;
        public string Tracking_lati;
        public string Tracking_long;
        public byte Hidden = 0; // mark user deleted
        public byte ShowItIsHidden = 0;

        public int Global_flags = 0;


        public UInt64 SpectrasCheckSum = 0;  // just checksum from all spectras -> detect identical spectras

        public DateTimeOffset Tracked_MeasurementStart_DateTimeOffset;
        public DateTimeOffset Tracked_MeasurementEnd_DateTimeOffset;
       



        public byte[] FixtureDataInfo_RAW = null;
        public byte[] PhotoMetricInfo_RAW = null;

        public byte[] ProductTradeInfo_RAW = null;


        public byte[] CalibratInfo_RAW = null;
        public byte[] Pictures_RAW = null;


        public byte[] PowerMeasurement_RAW = null;


        public byte[] FlickerMeasurement_RAW = null;

        public byte[] WarmupMeasurement_RAW = null;

        public string TrackingNumber;


        public double Output = 0;
        public double OutputMeas = 0;

        public double IntensityPeak = 0;
        public double IntensityPeakMeas = 0;

        public double BeamAngle = 0;
        public double BeamAngle_C0_C180 = 0;
        public double BeamAngle_C90_C270 = 0;


        public double[] IntegratedSpectra = null;     

        public object CompactPlanes = null;


        public double Spectrometer_IntegrationTime_Max = 0;
        public double Spectrometer_IntegrationTime_Min = 0;
        public int Spectrometer_AvgCount_Max = 0;
        public int Spectrometer_AvgCount_Min = 0;
        public double Spectrometer_START_NM = 0;
        public double Spectrometer_TOP_NM = 0;


        public double Warmpup_time = 0;
        public double Warmup_Intensity_Vary = 0;
        public double Warmup_CCT_Vary = 0;
        public double Warmup_Duv_Vary = 0;
        public string Warmup_Conditions;
        public string Warmup_Warning;
        public string Warmup_Imported;



        public static byte[] ToRawData(CompactFixtureData webData)
        {
            // This clears FixDat on the caller's own instance, so the passed record has lost
            // FixDat after the call, not just the output.
            webData.FixDat = null;

            BinaryFormatter bf = new BinaryFormatter();

            MemoryStream ms = new MemoryStream();
            bf.Serialize(ms, webData);

            byte[] RAW = new byte[ms.Length];

            // Serialize leaves the stream position at its end, so it is rewound before copying;
            // without this the Read would copy nothing.
            ms.Position = 0;
            ms.Read(RAW, 0, RAW.Length);
            ms.Close();

            return RAW;
        }

        public static CompactFixtureData FromRawData(byte[] data)
        {
            BinaryFormatter bf = new BinaryFormatter();
            MemoryStream ms = new MemoryStream(data);

            // The stream is read from the start of the array; if the bytes hold another root type
            // the cast throws InvalidCastException.
            var res = (CompactFixtureData)bf.Deserialize(ms);
            return res;
        }
    }

    /// <summary>
    /// Marked Serializable so an instance can be written by BinaryFormatter when a serialized
    /// record references it.
    /// </summary>
    [Serializable]
    public class CompactPlanes
    {
        public object Intensities = null;
        public object Angels = null;
        public object FixAngels = null;

        public object Spec_Intensity = null;
        public object Spec_Angels = null;
        public object Spec_MesAngels = null;
        public object Spec_FixAngels = null;
        public object Spec_SourceTypeFactors = null;
    }
}
