using System;
using System.Runtime.InteropServices;

namespace Dynamsoft
{
    /// <summary>
    /// Pack = 1 and the field order must match the native layout byte for byte; the 32-character
    /// Reserved field pads the struct to its fixed size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagAztecDetails
    {
        public int ModuleSize;
        public int Rows;
        public int Columns;
        public int LayerNumber;
        /// <summary>
        /// With ByValTStr the field is an inline fixed-size character buffer, not a pointer, so
        /// SizeConst sets how many bytes it takes in the struct.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string Reserved;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagDataMatrixDetails
    {
        public int ModuleSize;
        public int Rows;
        public int Columns;
        public int DataRegionRows;
        public int DataRegionColumns;
        public int DataRegionNumber;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string Reserved;
    }

    /// <summary>
    /// Licence-server connection settings. The string fields point to ANSI strings and
    /// LimitedLicenseModules to LimitedLicenseModelsCount ints; UUIDGenerationMehod and
    /// LimitedLicenseModelsCount are spelled as their callers spell them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagDMDLSConnectionParameters
    {
        public IntPtr MainServerURL;
        public IntPtr StandbyServerURL;
        public IntPtr HandshakeCode;
        public IntPtr SessionPassword;
        public EnumDMDeploymentType DeploymentType;
        public EnumDMChargeWay ChargeWay;
        public EnumDMUUIDGenerationMethod UUIDGenerationMehod;
        public int MaxBufferDays;
        public int LimitedLicenseModelsCount;
        public IntPtr LimitedLicenseModules;
        public int MaxConcurrentInstanceCount;
        public IntPtr OrganizationID;
        public int Products;
    }

    /// <summary>
    /// Pointer fields refer to memory owned by native code; they are read with Marshal and are not
    /// freed here.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagLocalizationResult
    {
        ///<summary>
        /// The phase during which the localization process was terminated. 
        /// </summary>
        public EnumTerminatePhase TerminatePhase;

        ///<summary>
        /// The barcode format found. 
        /// <p>If more than one type of barcode is found, the formats will be separated by the bar '|' 
        /// in a specific order which can be changed by <see cref="CaptureVisionRouter.GetSimplifiedSettings(string)"/>/
        /// <see cref="CaptureVisionRouter.UpdateSettings(string,SimplifiedCaptureVisionSettings)"/> with settings object of "CaptureVisionTemplate".
        /// </summary>
        public EnumBarcodeFormat BarcodeFormat;

        ///<summary>
        /// if <see cref="tagLocalizationResult.BarcodeFormat"/> is BF_ONED might be has the following attributes:
        /// <ul>
        /// <li>BarcodeResult.BF_CODE_39</li>
        /// <li>BarcodeResult.BF_CODE_128</li>
        /// <li>BarcodeResult.BF_CODE_93</li>
        /// <li>BarcodeResult.BF_CODABAR</li>
        /// <li>BarcodeResult.BF_ITF</li>
        /// <li>BarcodeResult.BF_EAN_13</li>
        /// <li>BarcodeResult.BF_EAN_8</li>
        /// <li>BarcodeResult.BF_UPC_A</li>
        /// <li>BarcodeResult.BF_UPC_E</li>
        /// <li>BarcodeResult.BF_INDUSTRIAL_25</li>
        /// <li>BarcodeResult.BF_CODE_39_EXTENDED</li>
        /// </ul>
        /// <p>if <see cref="tagLocalizationResult.BarcodeFormat"/> is BF_GS1_DATABAR might be has the following attributes:
        /// <ul>
        /// <li>BarcodeResult.BF_GS1_DATABAR_OMNIDIRECTIONAL</li>
        /// <li>BarcodeResult.BF_GS1_DATABAR_TRUNCATED</li>
        /// <li>BarcodeResult.BF_GS1_DATABAR_STACKED</li>
        /// <li>BarcodeResult.BF_GS1_DATABAR_STACKED_OMNIDIRECTIONAL</li>
        /// <li>BarcodeResult.BF_GS1_DATABAR_EXPANDED</li>
        /// <li>BarcopdeResult.BF_GS1_DATABAR_EXPANDED_STACKED</li>
        /// <li>BarcodeResult.BF_GS1_DATABAR_LIMITED</li>
        /// </ul>
        /// </summary>
        public IntPtr BarcodeFormatString;

        /// <summary>
        /// Extended barcode format.
        /// </summary>
        public EnumBarcodeFormat_2 ExtendedBarcodeFormat;

        /// <summary>
        /// Barcode format of <see cref="tagLocalizationResult.ExtendedBarcodeFormat"/>.
        /// </summary>
        public IntPtr ExtendedBarcodeFormatString;

        /// <summary>
        /// The coordinate point 1's x. If this result is from Intermediate Results, the x might be same with <see cref="tagLocalizationResult.X2"/>.
        /// </summary>
        public int X1;

        /// <summary>
        /// The coordinate point 1's y. If this result is from Intermediate Results, the y might be same with <see cref="tagLocalizationResult.Y2"/>.
        /// </summary>
        public int Y1;

        /// <summary>
        /// The coordinate point 2's x. If this result is from Intermediate Results, the x might be same with <see cref="tagLocalizationResult.X3"/>.
        /// </summary>
        public int X2;

        /// <summary>
        /// The coordinate point 2's y. If this result is from Intermediate Results, the y might be same with <see cref="tagLocalizationResult.Y3"/>.
        /// </summary>
        public int Y2;

        /// <summary>
        /// The coordinate point 3's x. If this result is from Intermediate Results, the x might be same with <see cref="tagLocalizationResult.X4"/>. 
        /// </summary>
        public int X3;

        /// <summary>
        /// The coordinate point 3's y. If this result is from Intermediate Results, the y might be same with <see cref="tagLocalizationResult.Y4"/>. 
        /// </summary>
        public int Y3;

        /// <summary>
        /// The coordinate point 4's x. If this result is from Intermediate Results, the x might be same with <see cref="tagLocalizationResult.X1"/>.
        /// </summary>
        public int X4;

        /// <summary>
        /// The coordinate point 4's y. If this result is from Intermediate Results, the y might be same with <see cref="tagLocalizationResult.Y1"/>.
        /// </summary>
        public int Y4;

        /// <summary>
        /// Barcode title angle.
        /// </summary>
        public int Angle;

        /// <summary>
        /// Module size. Unit: pixel.
        /// </summary>
        public int ModuleSize;

        /// <summary>
        /// Page number.
        /// </summary>
        public int PageNumber;

        /// <summary>
        /// The region name which the barcode belongs to. 
        /// </summary>
        public IntPtr RegionName;
        public IntPtr DocumentName;
        public EnumResultCoordinateType ResultCoordinateType;

        /// <summary>
        /// Points to AccompanyingTextBytesLength raw bytes rather than a terminated string, so it
        /// is read by length.
        /// </summary>
        public IntPtr AccompanyingTextBytes;
        public int AccompanyingTextBytesLength;
        public int Confidence;
        /// <summary>
        /// An inline block of 9 doubles, which fits a 3x3 matrix, marshalled in place; the array
        /// must hold exactly 9 entries.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
        public double[] TransformationMatrix;
        /// <summary>
        /// The reserved tail keeps the struct at the size native code expects; adding a field means
        /// shrinking this reserve by the same number of bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 52)]
        public string Reserved;
    }


    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagOneDCodeDetails
    {
        public int ModuleSize;
        public IntPtr StartCharsBytes;
        public int StartCharsBytesLength;
        public IntPtr StopCharsBytes;
        public int StopCharsBytesLength;
        public IntPtr CheckDigitBytes;
        public int CheckDigitBytesLength;
        /// <summary>
        /// Each range is an inline pair of floats, marshalled in place like the matrix of
        /// tagLocalizationResult.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public float[] StartPatternRange;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public float[] MiddlePatternRange;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public float[] EndPatternRange;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagPDF417Details
    {
        public int ModuleSize;
        public int Rows;
        public int Columns;
        public int ErrorCorrectionLevel;
        /// <summary>
        /// These indicator fields are 4-byte int flags rather than bool, so they marshal at the
        /// native width.
        /// </summary>
        public int HasLeftRowIndicator;
        public int HasRightRowIndicator;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24)]
        public string Reserved;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagPoint
    {
        public int X;
        public int Y;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagQRCodeDetails
    {
        public int ModuleSize;
        public int Rows;
        public int Columns;
        public EnumQRCodeErrorCorrectionLevel ErrorCorrectionLevel;
        public int Version;
        public int Model;
        public int Mode;
        public int Page;
        public int TotalPage;
        /// <summary>
        /// A single byte; with Pack = 1 the following Reserved buffer comes straight after it with
        /// no padding.
        /// </summary>
        public byte ParityData;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string Reserved;
    }

    /// <summary>
    /// Bytes points to Width * Height bytes, one byte a pixel.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagSamplingImageData
    {
        public IntPtr Bytes;
        public int Width;
        public int Height;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTextResultArray
    {
        public int ResultsCount;

        /// <summary>
        /// IntPtr/TextResult*
        /// </summary>
        public IntPtr Results;
    }
}
