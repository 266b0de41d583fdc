/*
 * Wraps the connection parameters carried by tagDMDLSConnectionParameters in settable managed
 * properties, turning its ANSI string pointers into strings and its integer module list into an
 * enum array. The constructor reads a struct in, and ConvertToInner goes the other way.
 * ConvertToInner allocates fresh unmanaged memory for each string and for the module list, so the
 * struct it returns points at blocks the receiver must release with Marshal.FreeHGlobal. Both
 * directions map the same fields, so a struct read in and converted back carries equal values in
 * new memory.
 */
using System;
using System.Runtime.InteropServices;

namespace Dynamsoft
{
    [Obsolete("Deprecated.")]
    public class DMLTSConnectionParameters
    {
        private string m_MainServerURL;
        private string m_StandbyServerURL;
        private string m_HandshakeCode;
        private string m_SessionPassword;
        private EnumDMDeploymentType m_DeploymentType;
        private EnumDMChargeWay m_ChargeWay;
        private EnumDMUUIDGenerationMethod m_UUIDGenerationMethod;
        private int m_MaxBufferDays;
        /// <summary>
        /// Held as a managed copy and never shares memory with the struct it came from.
        /// </summary>
        private EnumDMLicenseModule[] m_LimitedLicenseModules;
        private int m_MaxConcurrentInstanceCount;
        private string m_OrganizationID;
        private int m_Products;


        public string MainServerURL
        {
            get
            {
                return this.m_MainServerURL;
            }
            set
            {
                this.m_MainServerURL = value;
            }
        }


        public string StandbyServerURL
        {
            get
            {
                return this.m_StandbyServerURL;
            }
            set
            {
                this.m_StandbyServerURL = value;
            }
        }


        public string HandshakeCode
        {
            get
            {
                return this.m_HandshakeCode;
            }
            set
            {
                this.m_HandshakeCode = value;
            }
        }


        public string SessionPassword
        {
            get
            {
                return this.m_SessionPassword;
            }
            set
            {
                this.m_SessionPassword = value;
            }
        }


        public EnumDMDeploymentType DeploymentType
        {
            get
            {
                return this.m_DeploymentType;
            }
            set
            {
                this.m_DeploymentType = value;
            }
        }


        public EnumDMChargeWay ChargeWay
        {
            get
            {
                return this.m_ChargeWay;
            }
            set
            {
                this.m_ChargeWay = value;
            }
        }


        public EnumDMUUIDGenerationMethod UUIDGenerationMethod
        {
            get
            {
                return this.m_UUIDGenerationMethod;
            }
            set
            {
                this.m_UUIDGenerationMethod = value;
            }
        }


        public int MaxBufferDays
        {
            get
            {
                return this.m_MaxBufferDays;
            }
            set
            {
                this.m_MaxBufferDays = value;
            }
        }


        public EnumDMLicenseModule[] LimitedLicenseModules
        {
            get
            {
                return this.m_LimitedLicenseModules;
            }
            set
            {
                this.m_LimitedLicenseModules = value;
            }
        }


        public int MaxConcurrentInstanceCount
        {
            get
            {
                return this.m_MaxConcurrentInstanceCount;
            }
            set
            {
                this.m_MaxConcurrentInstanceCount = value;
            }
        }


        public string OrganizationID
        {
            get
            {
                return this.m_OrganizationID;
            }
            set
            {
                this.m_OrganizationID = value;
            }
        }


        public int Products
        {
            get
            {
                return this.m_Products;
            }
            set
            {
                this.m_Products = value;
            }
        }


        /// <summary>
        /// Copies scalar fields directly and decodes each string pointer as ANSI text; the pointers
        /// are only read here, not kept or freed.
        /// </summary>
        public DMLTSConnectionParameters(tagDMDLSConnectionParameters tParameters)
        {
            this.m_DeploymentType = tParameters.DeploymentType;
            this.m_ChargeWay = tParameters.ChargeWay;
            this.m_MaxBufferDays = tParameters.MaxBufferDays;
            this.m_UUIDGenerationMethod = tParameters.UUIDGenerationMehod;
            // Strings are decoded as ANSI, matching the StringToHGlobalAnsi encoding used in
            // ConvertToInner, so text round-trips in the same code page.
            this.m_MainServerURL = Marshal.PtrToStringAnsi(tParameters.MainServerURL);
            this.m_SessionPassword = Marshal.PtrToStringAnsi(tParameters.SessionPassword);
            this.m_StandbyServerURL = Marshal.PtrToStringAnsi(tParameters.StandbyServerURL);
            this.m_HandshakeCode = Marshal.PtrToStringAnsi(tParameters.HandshakeCode);
            this.m_MaxConcurrentInstanceCount = tParameters.MaxConcurrentInstanceCount;
            this.m_OrganizationID = Marshal.PtrToStringAnsi(tParameters.OrganizationID);
            this.m_Products = tParameters.Products;

            // The array is created even when the count is zero, so LimitedLicenseModules is an
            // empty array rather than null after construction, which ConvertToInner relies on when
            // it reads Length.
            this.m_LimitedLicenseModules = new EnumDMLicenseModule[tParameters.LimitedLicenseModelsCount];
            if (tParameters.LimitedLicenseModelsCount > 0)
            {
                int[] intArray = new int[tParameters.LimitedLicenseModelsCount];
                // Native memory holds the modules as 32-bit ints, so they are copied out first and
                // then cast one by one; a count of 3 reads 12 bytes.
                Marshal.Copy(tParameters.LimitedLicenseModules, intArray, 0, tParameters.LimitedLicenseModelsCount);
                for (int i = 0; i < tParameters.LimitedLicenseModelsCount; i++)
                {
                    this.m_LimitedLicenseModules[i] = (EnumDMLicenseModule)intArray[i];
                }
            }
        }


        /// <summary>
        /// Requires LimitedLicenseModules to be non-null, since its Length is read without a check;
        /// the constructor guarantees this, but the setter accepts any value.
        /// </summary>
        public tagDMDLSConnectionParameters ConvertToInner()
        {
            tagDMDLSConnectionParameters tParameters = new tagDMDLSConnectionParameters();
            // Each StringToHGlobalAnsi call allocates a separate block holding a null-terminated
            // ANSI copy; with the module buffer below, that makes six allocations owned by the
            // returned struct.
            tParameters.MainServerURL = Marshal.StringToHGlobalAnsi(this.m_MainServerURL);
            tParameters.StandbyServerURL = Marshal.StringToHGlobalAnsi(this.m_StandbyServerURL);
            tParameters.HandshakeCode = Marshal.StringToHGlobalAnsi(this.m_HandshakeCode);
            tParameters.SessionPassword = Marshal.StringToHGlobalAnsi(this.m_SessionPassword);
            tParameters.DeploymentType = this.m_DeploymentType;
            tParameters.ChargeWay = this.m_ChargeWay;
            tParameters.UUIDGenerationMehod = this.m_UUIDGenerationMethod;
            tParameters.MaxBufferDays = this.m_MaxBufferDays;
            tParameters.LimitedLicenseModelsCount = this.m_LimitedLicenseModules.Length;
            tParameters.MaxConcurrentInstanceCount = this.m_MaxConcurrentInstanceCount;
            tParameters.OrganizationID = Marshal.StringToHGlobalAnsi(this.m_OrganizationID);
            tParameters.Products = this.m_Products;

            // Four bytes per module because each enum is written as an int; 3 modules allocate 12
            // bytes.
            int iLimitedLicenseModulesSize = 4 * m_LimitedLicenseModules.Length;
            int[] intArray = new int[m_LimitedLicenseModules.Length];
            for (int i = 0; i < m_LimitedLicenseModules.Length; i++)
            {
                intArray[i] = (int)m_LimitedLicenseModules[i];
            }
            tParameters.LimitedLicenseModules = Marshal.AllocHGlobal(iLimitedLicenseModulesSize);
            // The count argument is in ints, not bytes, so passing LimitedLicenseModelsCount fills
            // exactly the buffer sized above.
            Marshal.Copy(intArray, 0, tParameters.LimitedLicenseModules, tParameters.LimitedLicenseModelsCount);

            return tParameters;
        }
    }
}
