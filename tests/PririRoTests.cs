/*
 * Checks that a CompactFixtureData record survives ToRawData and FromRawData with every saved
 * field intact while FixDat is not stored, and that bytes that are no record throw.
 */
using System;
using System.Runtime.Serialization;
using PririRo;
using Xunit;

namespace Tests
{
    public class PririRoTests
    {
        [Fact]
        public void RecordRoundTripsThroughRawBytesWithoutFixDat()
        {
            // A non-zero offset shows whether the offset itself is kept, not only the instant.
            var created = new DateTimeOffset(2024, 5, 6, 7, 8, 9, TimeSpan.FromHours(2));
            // Values at edges and of several kinds: ulong.MaxValue, arrays and a nested
            // CompactPlanes object.
            var record = new CompactFixtureData
            {
                Version = 3,
                Local_Created_DateTimeOffset = created,
                FixDat = "not saved",
                Tracking_City = "Graz",
                Hidden = 1,
                SpectrasCheckSum = ulong.MaxValue,
                Pictures_RAW = new byte[] { 1, 2, 3 },
                IntegratedSpectra = new[] { 0.5, 1.5 },
                BeamAngle = 36.5,
                CompactPlanes = new CompactPlanes { Intensities = new[] { 100.0, 80.0 }, Angels = new[] { 0, 90 } },
                Warmup_Warning = "none",
            };

            CompactFixtureData back = CompactFixtureData.FromRawData(CompactFixtureData.ToRawData(record));

            Assert.Null(back.FixDat);
            Assert.Equal(3, back.Version);
            Assert.Equal(created, back.Local_Created_DateTimeOffset);
            // DateTimeOffset equality compares only the instant, so the offset needs its own
            // check.
            Assert.Equal(created.Offset, back.Local_Created_DateTimeOffset.Offset);
            Assert.Equal("Graz", back.Tracking_City);
            Assert.Equal(1, back.Hidden);
            Assert.Equal(ulong.MaxValue, back.SpectrasCheckSum);
            Assert.Equal(new byte[] { 1, 2, 3 }, back.Pictures_RAW);
            Assert.Equal(new[] { 0.5, 1.5 }, back.IntegratedSpectra);
            Assert.Equal(36.5, back.BeamAngle);
            var planes = Assert.IsType<CompactPlanes>(back.CompactPlanes);
            Assert.Equal(new[] { 100.0, 80.0 }, planes.Intensities);
            Assert.Equal(new[] { 0, 90 }, planes.Angels);
            Assert.Equal("none", back.Warmup_Warning);
        }

        [Fact]
        public void BytesThatAreNoRecordFail()
        {
            // ThrowsAny also accepts exceptions derived from SerializationException.
            Assert.ThrowsAny<SerializationException>(() => CompactFixtureData.FromRawData(new byte[] { 1, 2, 3, 4 }));
        }
    }
}
