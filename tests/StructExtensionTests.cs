/*
 * Checks byte packing on a struct with a fixed-length string and a fixed-length byte array. It
 * covers the round trip, the exact byte layout, and how ToStruct reacts to input that is longer or
 * shorter than the struct.
 */
using System;
using System.Runtime.InteropServices;
using Garretor.Middleware.Entities;
using Garretor.Middleware.Extensions;
using Xunit;

namespace Garretor.Middleware.Tests
{
    public class StructExtensionTests
    {
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct CellJobInfo : IJobInfo
        {
            public ushort Step;
            public int Count;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
            public string Barcode;
            /// <summary>
            /// Adds 4 bytes, so the size becomes 2 + 4 + 8 + 4 = 18.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] Flags;

            public void Notices_FieldOnly()
            {
            }
        }

        private static CellJobInfo Sample()
        {
            // Distinct byte values in Step and Count make the byte order visible: 0x0102 has to
            // appear as 02 01.
            return new CellJobInfo { Step = 0x0102, Count = 0x0A0B0C0D, Barcode = "AB12", Flags = new byte[] { 1, 0, 1, 1 } };
        }

        [Fact]
        public void ToStructOfToBytes_GivesTheStructBack()
        {
            var back = Sample().ToBytes().ToStruct<CellJobInfo>();

            Assert.Equal((ushort)0x0102, back.Step);
            Assert.Equal(0x0A0B0C0D, back.Count);
            Assert.Equal("AB12", back.Barcode);
            Assert.Equal(new byte[] { 1, 0, 1, 1 }, back.Flags);
        }

        [Fact]
        public void ToBytes_LaysFieldsOutLittleEndianWithPaddedString()
        {
            var bytes = Sample().ToBytes();

            Assert.Equal(18, StructExtension.GetStructLength<CellJobInfo>());
            Assert.Equal(new byte[]
            {
                0x02, 0x01,
                0x0D, 0x0C, 0x0B, 0x0A,
                (byte)'A', (byte)'B', (byte)'1', (byte)'2', 0, 0, 0, 0,
                1, 0, 1, 1
            }, bytes);
        }

        [Fact]
        public void ToStruct_ReadsExactlyTheStructLength()
        {
            var bytes = Sample().ToBytes();
            var longer = new byte[bytes.Length + 3];
            Array.Copy(bytes, longer, bytes.Length);
            // A non-zero byte past the struct's end shows that anything beyond 18 bytes is
            // ignored.
            longer[bytes.Length] = 0xFF;

            Assert.Equal("AB12", longer.ToStruct<CellJobInfo>().Barcode);
            // An array one byte short of the struct length must fail with an ArgumentException or
            // a subclass of it.
            Assert.ThrowsAny<ArgumentException>(() => new byte[bytes.Length - 1].ToStruct<CellJobInfo>());
        }
    }
}
