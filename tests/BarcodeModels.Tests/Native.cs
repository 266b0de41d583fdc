using System;
using System.Runtime.InteropServices;

namespace BarcodeModels.Tests
{
    /// <summary>
    /// Does the native side's part for the tests: puts structs and byte blocks into native memory
    /// and reads them back with Marshal.
    /// </summary>
    static class Native
    {
        /// <summary>
        /// Writes the struct into native memory and reads it back, the way a caller gets it.
        /// </summary>
        public static T Pass<T>(T value) where T : struct
        {
            IntPtr block = Marshal.AllocHGlobal(Marshal.SizeOf<T>());
            try
            {
                Marshal.StructureToPtr(value, block, false);
                return Marshal.PtrToStructure<T>(block);
            }
            finally
            {
                Marshal.FreeHGlobal(block);
            }
        }

        public static IntPtr Bytes(params byte[] bytes)
        {
            IntPtr block = Marshal.AllocHGlobal(bytes.Length);
            Marshal.Copy(bytes, 0, block, bytes.Length);
            return block;
        }

        public static byte[] Read(IntPtr block, int length)
        {
            byte[] bytes = new byte[length];
            Marshal.Copy(block, bytes, 0, length);
            return bytes;
        }

        public static void Free(params IntPtr[] blocks)
        {
            foreach (IntPtr block in blocks)
            {
                Marshal.FreeHGlobal(block);
            }
        }
    }
}
