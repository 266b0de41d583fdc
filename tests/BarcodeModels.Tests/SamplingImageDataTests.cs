/*
 * Checks that SamplingImageData copies Width × Height bytes from its native pointer and converts
 * back. It also checks that the byte array is null, with the sizes kept, when either size is not
 * positive or the pointer is zero.
 */
using System;
using Dynamsoft;
using Xunit;

namespace BarcodeModels.Tests
{
    public class SamplingImageDataTests
    {
        [Fact]
        public void SamplingImageDataCopiesWidthTimesHeightBytes()
        {
            byte[] pixels = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12 };
            IntPtr block = Native.Bytes(pixels);
            // 4 × 3 = 12 bytes, the whole pixels array, are expected to be copied.
            SamplingImageData image = new SamplingImageData(Native.Pass(new tagSamplingImageData { Bytes = block, Width = 4, Height = 3 }));
            Native.Free(block);

            Assert.Equal((4, 3), (image.Width, image.Height));
            Assert.Equal(pixels, image.Bytes);
            tagSamplingImageData inner = Native.Pass(image.ConvertToInner());
            Assert.Equal((4, 3), (inner.Width, inner.Height));
            Assert.Equal(pixels, Native.Read(inner.Bytes, 12));
            Native.Free(inner.Bytes);
        }

        [Fact]
        public void BytesAreNullWhereASizeIsNotPositiveOrThePointerIsZero()
        {
            IntPtr block = Native.Bytes(1, 2, 3, 4);
            // A zero width, a negative height, and a zero pointer with valid sizes; each must give
            // null bytes, and a zero pointer after conversion.
            foreach ((IntPtr bytes, int width, int height) in new[] { (block, 0, 2), (block, 2, -1), (IntPtr.Zero, 2, 2) })
            {
                SamplingImageData image = new SamplingImageData(Native.Pass(new tagSamplingImageData { Bytes = bytes, Width = width, Height = height }));
                Assert.Equal((null, width, height), (image.Bytes, image.Width, image.Height));
                tagSamplingImageData inner = image.ConvertToInner();
                Assert.Equal((IntPtr.Zero, width, height), (inner.Bytes, inner.Width, inner.Height));
            }
            Native.Free(block);
        }
    }
}
