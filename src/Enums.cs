/*
 * Declares barcode-format flag sets and the small enums found in recognition results. Formats are
 * split over two separate 32-bit flag spaces, EnumBarcodeFormat and EnumBarcodeFormat_2.
 * tagLocalizationResult carries one value from each space, so a format must be tested against the
 * right enum.
 */
using System;

namespace Dynamsoft
{
    [Flags()]
    public enum EnumBarcodeFormat
    {
        /// <summary>
        /// Union of the group masks and single formats; MSI and Code 11 appear both here and inside
        /// BF_ONED, which is harmless in an OR.
        /// </summary>
        BF_ALL = BF_ONED | BF_PDF417 | BF_QR_CODE | BF_DATAMATRIX | BF_AZTEC | BF_MAXICODE | BF_MICRO_QR | BF_MICRO_PDF417 | BF_GS1_COMPOSITE | BF_PATCHCODE | BF_GS1_DATABAR | BF_MSI_CODE | BF_CODE_11,

        /// <summary>
        /// Works out to 0x3007FF: bits 0x1 through 0x400 plus 0x100000 and 0x200000.
        /// </summary>
        BF_ONED = BF_CODE_39 | BF_CODE_128 | BF_CODE_93 | BF_CODABAR | BF_ITF | BF_EAN_13 | BF_EAN_8 | BF_UPC_A | BF_UPC_E | BF_INDUSTRIAL_25 | BF_CODE_39_EXTENDED | BF_MSI_CODE | BF_CODE_11,
        /// <summary>
        /// Works out to 0x3F800, the seven bits from 0x800 through 0x20000.
        /// </summary>
        BF_GS1_DATABAR = BF_GS1_DATABAR_OMNIDIRECTIONAL | BF_GS1_DATABAR_TRUNCATED | BF_GS1_DATABAR_STACKED | BF_GS1_DATABAR_STACKED_OMNIDIRECTIONAL | BF_GS1_DATABAR_EXPANDED | BF_GS1_DATABAR_EXPANDED_STACKED | BF_GS1_DATABAR_LIMITED,

        BF_CODE_39 = 0x1,
        BF_CODE_128 = 0x2,
        BF_CODE_93 = 0x4,
        BF_CODABAR = 0x8,
        BF_ITF = 0x10,
        BF_EAN_13 = 0x20,
        BF_EAN_8 = 0x40,
        BF_UPC_A = 0x80,
        BF_UPC_E = 0x100,
        BF_INDUSTRIAL_25 = 0x200,
        BF_CODE_39_EXTENDED = 0x400,
        BF_GS1_DATABAR_OMNIDIRECTIONAL = 0x800,
        BF_GS1_DATABAR_TRUNCATED = 0x1000,
        BF_GS1_DATABAR_STACKED = 0x2000,
        BF_GS1_DATABAR_STACKED_OMNIDIRECTIONAL = 0x4000,
        BF_GS1_DATABAR_EXPANDED = 0x8000,
        BF_GS1_DATABAR_EXPANDED_STACKED = 0x10000,
        BF_GS1_DATABAR_LIMITED = 0x20000,
        BF_PATCHCODE = 0x40000,
        BF_PDF417 = 0x2000000,
        BF_QR_CODE = 0x4000000,
        BF_DATAMATRIX = 0x8000000,
        BF_AZTEC = 0x10000000,
        BF_MAXICODE = 0x20000000,
        BF_MICRO_QR = 0x40000000,
        BF_MICRO_PDF417 = 0x80000,
        /// <summary>
        /// 0x80000000 is above int.MaxValue, so the unchecked cast stores int.MinValue; this member
        /// and any mask containing it, such as BF_ALL, are negative.
        /// </summary>
        BF_GS1_COMPOSITE = unchecked((int)0x80000000),
        BF_MSI_CODE = 0x100000,
        BF_CODE_11 = 0x200000,
        BF_NULL = 0x0
    }

    [Flags()]
    public enum EnumBarcodeFormat_2
    {
        /// <summary>
        /// The underlying type is int despite the 16-digit literals, so every member must fit in 32
        /// bits.
        /// </summary>
        BF2_NULL = 0x0000000000000000,
        /// <summary>
        /// Works out to 0x1F00000, the five postal bits from 0x100000 through 0x1000000.
        /// </summary>
        BF2_POSTALCODE = BF2_USPSINTELLIGENTMAIL | BF2_POSTNET | BF2_PLANET | BF2_AUSTRALIANPOST | BF2_RM4SCC,
        BF2_NONSTANDARD_BARCODE = 0x0000000000000001,
        BF2_USPSINTELLIGENTMAIL = 0x0000000000100000,
        BF2_POSTNET = 0x0000000000200000,
        BF2_PLANET = 0x0000000000400000,
        BF2_AUSTRALIANPOST = 0x0000000000800000,
        BF2_RM4SCC = 0x0000000001000000,

        BF2_DOTCODE = 0x0000000000000002,
        BF2_PHARMACODE_ONE_TRACK = 0x0000000000000004,
        BF2_PHARMACODE_TWO_TRACK = 0x0000000000000008,
        BF2_PHARMACODE = BF2_PHARMACODE_ONE_TRACK | BF2_PHARMACODE_TWO_TRACK,

        /// <summary>
        /// -1 sets all 32 bits, so this includes every present and future member of this enum.
        /// </summary>
        BF2_ALL = -1
    }

    public enum EnumMirrorMode
    {
        MM_NORMAL = 0x0001,
        MM_MIRROR = 0x0002,
        /// <summary>
        /// MM_BOTH is its own bit, 4, not MM_NORMAL | MM_MIRROR, which would be 3.
        /// </summary>
        MM_BOTH = 0x0004
    }

    public enum EnumQRCodeErrorCorrectionLevel
    {
        /// <summary>
        /// No explicit values, so H through Q take 0 through 3 in declaration order; reordering
        /// these members changes the numbers read from tagQRCodeDetails.
        /// </summary>
        QRECL_ERROR_CORRECTION_H,
        QRECL_ERROR_CORRECTION_L,
        QRECL_ERROR_CORRECTION_M,
        QRECL_ERROR_CORRECTION_Q
    }

    public enum EnumResultCoordinateType
    {
        RCT_PIXEL = 0x1,
        RCT_PERCENTAGE = 0x2
    }

    public enum EnumResultType
    {
        RT_STANDARD_TEXT = 0,
        RT_RAW_TEXT = 1,
        RT_CANDIDATE_TEXT = 2,
        RT_PARTIAL_TEXT = 3
    }

    public enum EnumTerminatePhase
    {
        /// <summary>
        /// Each phase is a separate bit, increasing in the order the phases are listed.
        /// </summary>
        TP_REGION_PREDETECTED = 0x0001,
        TP_IMAGE_PREPROCESSED = 0x0002,
        TP_IMAGE_BINARIZED = 0x0004,

        TP_BARCODE_LOCALIZED = 0x0008,
        TP_BARCODE_TYPE_DETERMINED = 0x0010,
        TP_BARCODE_RECOGNIZED = 0x0020
    }
}
