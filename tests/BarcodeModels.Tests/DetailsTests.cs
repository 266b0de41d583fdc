/*
 * Checks the barcode detail wrappers. Each test passes a native struct through native memory,
 * reads the wrapper's properties, converts back with ConvertToInner and passes the result through
 * native memory again. For AztecDetails, DataMatrixDetails, PDF417Details and QRCodeDetails every
 * field is a plain value, so each field is compared on both sides. OneDCodeDetails also holds byte
 * blocks given as a pointer plus a length. The tests free those blocks right after construction
 * and then check the wrapper's copies, with a separate case for zero pointers and zero lengths.
 */
using System;
using Dynamsoft;
using Xunit;

namespace BarcodeModels.Tests
{
    public class DetailsTests
    {
        [Fact]
        public void AztecDetailsCopiesItsFields()
        {
            // Each field gets a distinct value, so a swapped pair of fields would fail the
            // comparison.
            AztecDetails details = new AztecDetails(Native.Pass(new tagAztecDetails { ModuleSize = 4, Rows = 19, Columns = 23, LayerNumber = 2 }));
            Assert.Equal((4, 19, 23, 2), (details.ModuleSize, details.Rows, details.Columns, details.LayerNumber));
            tagAztecDetails inner = Native.Pass(details.ConvertToInner());
            Assert.Equal((4, 19, 23, 2), (inner.ModuleSize, inner.Rows, inner.Columns, inner.LayerNumber));
        }

        [Fact]
        public void DataMatrixDetailsCopiesItsFields()
        {
            DataMatrixDetails details = new DataMatrixDetails(Native.Pass(new tagDataMatrixDetails
            {
                ModuleSize = 5, Rows = 32, Columns = 36, DataRegionRows = 14, DataRegionColumns = 16, DataRegionNumber = 4
            }));
            Assert.Equal((5, 32, 36, 14, 16, 4), (details.ModuleSize, details.Rows, details.Columns,
                details.DataRegionRows, details.DataRegionColumns, details.DataRegionNumber));
            tagDataMatrixDetails inner = Native.Pass(details.ConvertToInner());
            Assert.Equal((5, 32, 36, 14, 16, 4), (inner.ModuleSize, inner.Rows, inner.Columns,
                inner.DataRegionRows, inner.DataRegionColumns, inner.DataRegionNumber));
        }

        [Fact]
        public void PDF417DetailsCopiesItsFields()
        {
            PDF417Details details = new PDF417Details(Native.Pass(new tagPDF417Details
            {
                ModuleSize = 3, Rows = 12, Columns = 5, ErrorCorrectionLevel = 4, HasLeftRowIndicator = 1, HasRightRowIndicator = 0
            }));
            Assert.Equal((3, 12, 5, 4, 1, 0), (details.ModuleSize, details.Rows, details.Columns,
                details.ErrorCorrectionLevel, details.HasLeftRowIndicator, details.HasRightRowIndicator));
            tagPDF417Details inner = Native.Pass(details.ConvertToInner());
            Assert.Equal((3, 12, 5, 4, 1, 0), (inner.ModuleSize, inner.Rows, inner.Columns,
                inner.ErrorCorrectionLevel, inner.HasLeftRowIndicator, inner.HasRightRowIndicator));
        }

        [Fact]
        public void QRCodeDetailsCopiesItsFields()
        {
            // Each field gets its own value, with ErrorCorrectionLevel an enum member and
            // ParityData a single byte, so the tuple compares field by field.
            QRCodeDetails details = new QRCodeDetails(Native.Pass(new tagQRCodeDetails
            {
                ModuleSize = 6, Rows = 25, Columns = 26, ErrorCorrectionLevel = EnumQRCodeErrorCorrectionLevel.QRECL_ERROR_CORRECTION_Q,
                Version = 2, Model = 1, Mode = 4, Page = 3, TotalPage = 7, ParityData = 0xA5
            }));
            Assert.Equal((6, 25, 26, EnumQRCodeErrorCorrectionLevel.QRECL_ERROR_CORRECTION_Q, 2, 1, 4, 3, 7, (byte)0xA5),
                (details.ModuleSize, details.Rows, details.Columns, details.ErrorCorrectionLevel, details.Version,
                details.Model, details.Mode, details.Page, details.TotalPage, details.ParityData));
            tagQRCodeDetails inner = Native.Pass(details.ConvertToInner());
            Assert.Equal((6, 25, 26, EnumQRCodeErrorCorrectionLevel.QRECL_ERROR_CORRECTION_Q, 2, 1, 4, 3, 7, (byte)0xA5),
                (inner.ModuleSize, inner.Rows, inner.Columns, inner.ErrorCorrectionLevel, inner.Version,
                inner.Model, inner.Mode, inner.Page, inner.TotalPage, inner.ParityData));
        }

        [Fact]
        public void OneDCodeDetailsCopiesBytesAndRanges()
        {
            // The start block ends in a zero byte and is given a length of 3 that includes it; the
            // stop and check blocks have no trailing zero.
            IntPtr start = Native.Bytes(0x2A, 0x41, 0), stop = Native.Bytes(0x42, 0x2A), check = Native.Bytes(0x37);
            OneDCodeDetails details = new OneDCodeDetails(Native.Pass(new tagOneDCodeDetails
            {
                ModuleSize = 2,
                StartCharsBytes = start, StartCharsBytesLength = 3,
                StopCharsBytes = stop, StopCharsBytesLength = 2,
                CheckDigitBytes = check, CheckDigitBytesLength = 1,
                StartPatternRange = new float[] { 1.5f, 9.5f },
                MiddlePatternRange = new float[] { 40f, 45.25f },
                EndPatternRange = new float[] { 80.75f, 90f }
            }));
            // Freeing the source blocks before any assertion means the wrapper must have copied
            // the bytes.
            Native.Free(start, stop, check);

            Assert.Equal(2, details.ModuleSize);
            // Length 3 gave two bytes, so the trailing zero of the start block is dropped, while
            // the stop block, which has no zero, keeps both bytes.
            Assert.Equal(new byte[] { 0x2A, 0x41 }, details.StartCharsBytes);
            Assert.Equal(new byte[] { 0x42, 0x2A }, details.StopCharsBytes);
            Assert.Equal(new byte[] { 0x37 }, details.CheckDigitBytes);
            Assert.Equal(new float[] { 1.5f, 9.5f }, details.StartPatternRange);
            Assert.Equal(new float[] { 40f, 45.25f }, details.MiddlePatternRange);
            Assert.Equal(new float[] { 80.75f, 90f }, details.EndPatternRange);

            tagOneDCodeDetails inner = Native.Pass(details.ConvertToInner());
            Assert.Equal(2, inner.ModuleSize);
            // Reading with the converted length checks that the length was written as the trimmed
            // count, here 2, not the original 3.
            Assert.Equal(new byte[] { 0x2A, 0x41 }, Native.Read(inner.StartCharsBytes, inner.StartCharsBytesLength));
            Assert.Equal(new byte[] { 0x42, 0x2A }, Native.Read(inner.StopCharsBytes, inner.StopCharsBytesLength));
            Assert.Equal(new byte[] { 0x37 }, Native.Read(inner.CheckDigitBytes, inner.CheckDigitBytesLength));
            Assert.Equal(new float[] { 1.5f, 9.5f }, inner.StartPatternRange);
            Assert.Equal(new float[] { 40f, 45.25f }, inner.MiddlePatternRange);
            Assert.Equal(new float[] { 80.75f, 90f }, inner.EndPatternRange);
            // These blocks were allocated by ConvertToInner, and the test releases them.
            Native.Free(inner.StartCharsBytes, inner.StopCharsBytes, inner.CheckDigitBytes);
        }

        [Fact]
        public void OneDCodeDetailsBytesAreNullWhereLengthOrPointerIsZero()
        {
            IntPtr block = Native.Bytes(0x31, 0x32);
            // Three cases: a valid pointer with length 0, a zero pointer with length 2, and both
            // zero.
            OneDCodeDetails details = new OneDCodeDetails(Native.Pass(new tagOneDCodeDetails
            {
                StartCharsBytes = block, StartCharsBytesLength = 0,
                StopCharsBytes = IntPtr.Zero, StopCharsBytesLength = 2,
                CheckDigitBytes = IntPtr.Zero, CheckDigitBytesLength = 0,
                StartPatternRange = new float[2], MiddlePatternRange = new float[2], EndPatternRange = new float[2]
            }));
            Native.Free(block);

            // All three give null, so a non-zero length alone is not enough for bytes to be read.
            Assert.Null(details.StartCharsBytes);
            Assert.Null(details.StopCharsBytes);
            Assert.Null(details.CheckDigitBytes);
            // No Pass and no Free here, because the converted struct is expected to hold only zero
            // pointers and zero lengths.
            tagOneDCodeDetails inner = details.ConvertToInner();
            Assert.Equal((IntPtr.Zero, 0, IntPtr.Zero, 0, IntPtr.Zero, 0), (inner.StartCharsBytes, inner.StartCharsBytesLength,
                inner.StopCharsBytes, inner.StopCharsBytesLength, inner.CheckDigitBytes, inner.CheckDigitBytesLength));
        }
    }
}
