/*
 * Checks that LocalizationResult copies every field of a tagLocalizationResult, how it treats the
 * accompanying text bytes, and which members the barcode format group values hold. Source strings
 * and the text block are freed before any assertion, so each check runs against the wrapper's own
 * copies. The struct from ConvertToInner is checked through a native round trip, and then its
 * allocated blocks are freed.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using Dynamsoft;
using Xunit;

namespace BarcodeModels.Tests
{
    public class LocalizationResultTests
    {
        [Fact]
        public void LocalizationResultCopiesEveryField()
        {
            // A nine-element matrix with values other than the identity, so a copied default would
            // not pass.
            double[] matrix = { 1, 0, 10, 0, 1, 20, 0, 0, 1 };
            IntPtr format = Marshal.StringToHGlobalAnsi("CODE_128"), extended = Marshal.StringToHGlobalAnsi("POSTNET");
            IntPtr region = Marshal.StringToHGlobalAnsi("region-1"), document = Marshal.StringToHGlobalAnsi("scan.tif");
            // Three bytes ending in zero, given with length 3; the wrapper is expected to hold
            // only the first two.
            IntPtr text = Native.Bytes(0x68, 0x69, 0);
            LocalizationResult result = new LocalizationResult(Native.Pass(new tagLocalizationResult
            {
                TerminatePhase = EnumTerminatePhase.TP_BARCODE_RECOGNIZED,
                BarcodeFormat = EnumBarcodeFormat.BF_CODE_128, BarcodeFormatString = format,
                ExtendedBarcodeFormat = EnumBarcodeFormat_2.BF2_POSTNET, ExtendedBarcodeFormatString = extended,
                X1 = 1, Y1 = 2, X2 = 3, Y2 = 4, X3 = 5, Y3 = 6, X4 = 7, Y4 = 8,
                Angle = 90, ModuleSize = 3, PageNumber = 2, RegionName = region, DocumentName = document,
                ResultCoordinateType = EnumResultCoordinateType.RCT_PIXEL,
                AccompanyingTextBytes = text, AccompanyingTextBytesLength = 3,
                Confidence = 87, TransformationMatrix = matrix
            }));
            Native.Free(format, extended, region, document, text);

            Assert.Equal(EnumTerminatePhase.TP_BARCODE_RECOGNIZED, result.TerminatePhase);
            Assert.Equal((EnumBarcodeFormat.BF_CODE_128, "CODE_128"), (result.BarcodeFormat, result.BarcodeFormatString));
            Assert.Equal((EnumBarcodeFormat_2.BF2_POSTNET, "POSTNET"), (result.BarcodeFormat_2, result.BarcodeFormatString_2));
            // The corners pair up as (X1,Y1) through (X4,Y4), in that order.
            Assert.Equal(new[] { new Point(1, 2), new Point(3, 4), new Point(5, 6), new Point(7, 8) }, result.ResultPoints);
            Assert.Equal((90, 3, 2, 87), (result.Angle, result.ModuleSize, result.PageNumber, result.Confidence));
            Assert.Equal(("region-1", "scan.tif"), (result.RegionName, result.DocumentName));
            Assert.Equal(EnumResultCoordinateType.RCT_PIXEL, result.ResultCoordinateType);
            Assert.Equal(new byte[] { 0x68, 0x69 }, result.AccompanyingTextBytes);
            Assert.Equal(matrix, result.TransformationMatrix);

            tagLocalizationResult inner = Native.Pass(result.ConvertToInner());
            Assert.Equal((EnumTerminatePhase.TP_BARCODE_RECOGNIZED, EnumBarcodeFormat.BF_CODE_128, EnumBarcodeFormat_2.BF2_POSTNET),
                (inner.TerminatePhase, inner.BarcodeFormat, inner.ExtendedBarcodeFormat));
            Assert.Equal(("CODE_128", "POSTNET", "region-1", "scan.tif"),
                (Marshal.PtrToStringAnsi(inner.BarcodeFormatString), Marshal.PtrToStringAnsi(inner.ExtendedBarcodeFormatString),
                Marshal.PtrToStringAnsi(inner.RegionName), Marshal.PtrToStringAnsi(inner.DocumentName)));
            Assert.Equal((1, 2, 3, 4, 5, 6, 7, 8), (inner.X1, inner.Y1, inner.X2, inner.Y2, inner.X3, inner.Y3, inner.X4, inner.Y4));
            Assert.Equal((90, 3, 2, 87, EnumResultCoordinateType.RCT_PIXEL),
                (inner.Angle, inner.ModuleSize, inner.PageNumber, inner.Confidence, inner.ResultCoordinateType));
            // The converted length is read back as 2, so ConvertToInner writes the trimmed count.
            Assert.Equal(new byte[] { 0x68, 0x69 }, Native.Read(inner.AccompanyingTextBytes, inner.AccompanyingTextBytesLength));
            Assert.Equal(matrix, inner.TransformationMatrix);
            // Frees the blocks ConvertToInner allocated for the four strings and the text.
            Native.Free(inner.BarcodeFormatString, inner.ExtendedBarcodeFormatString, inner.RegionName, inner.DocumentName, inner.AccompanyingTextBytes);
        }

        [Fact]
        public void AccompanyingTextBytesDropOneTrailingZeroAndAreNullWhereLengthOrPointerIsZero()
        {
            // Two non-zero bytes followed by two zeros, reused by every case below.
            IntPtr block = Native.Bytes(0x41, 0x42, 0, 0);
            // Length 4 keeps three bytes: only one trailing zero is dropped, and the zero before
            // it stays.
            Assert.Equal(new byte[] { 0x41, 0x42, 0 }, WithText(block, 4).AccompanyingTextBytes);
            // Length 2 ends on a non-zero byte, so both bytes are kept.
            Assert.Equal(new byte[] { 0x41, 0x42 }, WithText(block, 2).AccompanyingTextBytes);
            // A zero length with a valid pointer and a zero pointer with a non-zero length both
            // give null.
            foreach (LocalizationResult result in new[] { WithText(block, 0), WithText(IntPtr.Zero, 2) })
            {
                Assert.Null(result.AccompanyingTextBytes);
                tagLocalizationResult inner = result.ConvertToInner();
                Assert.Equal((IntPtr.Zero, 0), (inner.AccompanyingTextBytes, inner.AccompanyingTextBytesLength));
            }
            // Freed only after all cases, since each WithText call reads from this block.
            Native.Free(block);
        }

        [Fact]
        public void FormatGroupsHoldTheirMembers()
        {
            EnumBarcodeFormat oneD = EnumBarcodeFormat.BF_CODE_39 | EnumBarcodeFormat.BF_CODE_128 | EnumBarcodeFormat.BF_CODE_93
                | EnumBarcodeFormat.BF_CODABAR | EnumBarcodeFormat.BF_ITF | EnumBarcodeFormat.BF_EAN_13 | EnumBarcodeFormat.BF_EAN_8
                | EnumBarcodeFormat.BF_UPC_A | EnumBarcodeFormat.BF_UPC_E | EnumBarcodeFormat.BF_INDUSTRIAL_25
                | EnumBarcodeFormat.BF_CODE_39_EXTENDED | EnumBarcodeFormat.BF_MSI_CODE | EnumBarcodeFormat.BF_CODE_11;
            // BF_ONED must equal exactly the union of these thirteen formats, no more and no less.
            Assert.Equal(oneD, EnumBarcodeFormat.BF_ONED);
            Assert.Equal((EnumBarcodeFormat)0x3F800, EnumBarcodeFormat.BF_GS1_DATABAR);
            // Every declared value, groups included, must be contained in BF_ALL, so ANDing it
            // with BF_ALL leaves it unchanged.
            foreach (EnumBarcodeFormat format in Enum.GetValues<EnumBarcodeFormat>())
            {
                Assert.Equal(format, EnumBarcodeFormat.BF_ALL & format);
            }
            Assert.Equal((EnumBarcodeFormat_2)0x1F00000, EnumBarcodeFormat_2.BF2_POSTALCODE);
            Assert.Equal(EnumBarcodeFormat_2.BF2_PHARMACODE_ONE_TRACK | EnumBarcodeFormat_2.BF2_PHARMACODE_TWO_TRACK, EnumBarcodeFormat_2.BF2_PHARMACODE);
        }

        /// <summary>
        /// Builds a result whose only set fields are the text pointer and length; the matrix is
        /// given as nine zeros, the same size as in the other tests.
        /// </summary>
        static LocalizationResult WithText(IntPtr bytes, int length)
        {
            return new LocalizationResult(Native.Pass(new tagLocalizationResult
            {
                AccompanyingTextBytes = bytes, AccompanyingTextBytesLength = length, TransformationMatrix = new double[9]
            }));
        }
    }
}
