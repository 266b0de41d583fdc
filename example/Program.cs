/*
 * Plays both sides of one localization result. It builds a tagLocalizationResult in native memory
 * the way the native side would, wraps a managed copy of it in LocalizationResult, prints the
 * wrapper's properties, converts it back with ConvertToInner and frees every native block at the
 * end. The source blocks stay allocated until the last loop, although the tests free them right
 * after wrapping.
 */
using System;
using System.Runtime.InteropServices;
using Dynamsoft;

// The native side's part: one localization result written into native memory.
IntPtr formatString = Marshal.StringToHGlobalAnsi("QR_CODE");
IntPtr text = Marshal.AllocHGlobal(6);
// Six bytes, the last one zero; AccompanyingTextBytesLength below counts that zero too.
Marshal.Copy(new byte[] { 0x68, 0x65, 0x6C, 0x6C, 0x6F, 0 }, 0, text, 6);
IntPtr native = Marshal.AllocHGlobal(Marshal.SizeOf<tagLocalizationResult>());
Marshal.StructureToPtr(new tagLocalizationResult
{
    TerminatePhase = EnumTerminatePhase.TP_BARCODE_RECOGNIZED,
    BarcodeFormat = EnumBarcodeFormat.BF_QR_CODE,
    BarcodeFormatString = formatString,
    X1 = 10, Y1 = 10, X2 = 110, Y2 = 10, X3 = 110, Y3 = 110, X4 = 10, Y4 = 110,
    ModuleSize = 4,
    ResultCoordinateType = EnumResultCoordinateType.RCT_PIXEL,
    AccompanyingTextBytes = text,
    AccompanyingTextBytesLength = 6,
    Confidence = 92,
    TransformationMatrix = new double[] { 1, 0, 0, 0, 1, 0, 0, 0, 1 }
}, native, false);

// The caller's part: read the struct, wrap it and read what the object gives.
LocalizationResult result = new LocalizationResult(Marshal.PtrToStructure<tagLocalizationResult>(native));
// BF_QR_CODE is not among the formats that make up BF_ONED, so the mask test prints False.
Console.WriteLine($"Format: {result.BarcodeFormat} ({result.BarcodeFormatString}), one-D: {(result.BarcodeFormat & EnumBarcodeFormat.BF_ONED) != 0}");
Console.WriteLine($"Corners: {string.Join(" ", result.ResultPoints)}");
Console.WriteLine($"Module size: {result.ModuleSize}, confidence: {result.Confidence}, coordinates: {result.ResultCoordinateType}");
Console.WriteLine($"Accompanying text: {result.AccompanyingTextBytes.Length} bytes, \"{System.Text.Encoding.ASCII.GetString(result.AccompanyingTextBytes)}\"");
Console.WriteLine($"Transformation matrix: {string.Join(", ", result.TransformationMatrix)}");

// Back to a native struct; the caller frees what ConvertToInner allocated.
tagLocalizationResult inner = result.ConvertToInner();
Console.WriteLine($"Converted back: {Marshal.PtrToStringAnsi(inner.BarcodeFormatString)}, {inner.AccompanyingTextBytesLength} text bytes");
// Any of these fields that ConvertToInner left as IntPtr.Zero cause no harm here, since
// FreeHGlobal does nothing for a zero pointer.
foreach (IntPtr block in new[] { inner.BarcodeFormatString, inner.ExtendedBarcodeFormatString, inner.RegionName, inner.DocumentName, inner.AccompanyingTextBytes })
{
    Marshal.FreeHGlobal(block);
}
foreach (IntPtr block in new[] { native, formatString, text })
{
    Marshal.FreeHGlobal(block);
}
