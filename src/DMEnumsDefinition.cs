/*
 * Defines the deprecated enums used by the licence-server settings: deployment type, charge way,
 * licence modules, UUID generation method and products. Their integer values are what
 * tagDMDLSConnectionParameters carries.
 */
using System;

namespace Dynamsoft
{
    [Obsolete("Deprecated.")]
    public enum EnumDMDeploymentType
    {
        /// <summary>
        /// These values are distinct codes rather than bit flags; 0x0006 and 0x0007 share bits with
        /// the lower members, so they must not be combined.
        /// </summary>
        DM_DT_SERVER = 0x0001,
        DM_DT_DESKTOP = 0x0002,
        DM_DT_EMBEDDED_DEVICE = 0x0006,
        DM_DT_OEM = 0x0007
    }

    [Obsolete("Deprecated.")]
    public enum EnumDMChargeWay
    {
        DM_CW_AUTO = 0,
        DM_CW_DEVICE_COUNT = 0x0001,
        DM_CW_SCAN_COUNT = 0x0002,
        DM_CW_CONCURRENT_DEVICE_COUNT = 0x0003,
        DM_CW_APP_DOMIAN_COUNT = 0x0006,
        DM_CW_ACTIVE_DEVICE_COUNT = 0x0008,
        DM_CW_INSTANCE_COUNT = 0x0009,
        DM_CW_CONCURRENT_INSTANCE_COUNT = 0x000A
    }

    [Obsolete("Deprecated.")]
    public enum EnumDMLicenseModule
    {
        DM_LM_ONED = 0x0001,
        DM_LM_QR_CODE = 0x0002,
        DM_LM_PDF417 = 0x0003,
        DM_LM_DATAMATRIX = 0x0004,
        DM_LM_AZTEC = 0x0005,
        DM_LM_MAXICODE = 0x0006,
        DM_LM_PATCHCODE = 0x0007,
        DM_LM_GS1_DATABAR = 0x0008,
        DM_LM_GS1_COMPOSITE = 0x0009,
        DM_LM_POSTALCODE = 0x000A,
        DM_LM_DOTCODE = 0x000B,
        DM_LM_INTERMEDIATE_RESULT = 0x000C,
        DM_LM_DPM = 0x000D,
        DM_LM_NONSTANDARD_BARCODE = 0x0010
    }

    [Obsolete("Deprecated.")]
    public enum EnumDMUUIDGenerationMethod
    {
        DM_UUIDGM_RANDOM = 0x0001,
        DM_UUIDGM_HARDWARE = 0x0002,
    }
    [Obsolete("Deprecated.")]
    public enum EnumProduct
    {
        /// <summary>
        /// Each product is a single bit, so products can be OR-ed together; PROD_ALL sets all low
        /// 16 bits.
        /// </summary>
        PROD_DBR = 0x0001,
        PROD_DLR = 0x0002,
        PROD_DWT = 0x0004,
        PROD_DCE = 0x0008,
        PROD_DPS = 0x0010,
        PROD_ALL = 0xFFFF
    }
}
