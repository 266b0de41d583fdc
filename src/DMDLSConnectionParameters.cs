/*
 * Converts licence-server connection settings between a managed object with string, enum and array
 * properties and the pointer-based tagDMDLSConnectionParameters struct used for marshalling. The
 * constructor reads the struct's ANSI strings and int array into managed copies. ConvertToInner
 * goes the other way, allocating fresh unmanaged memory for every string and for the module array.
 * A round trip through both yields equal values but separate buffers, so memory from
 * ConvertToInner belongs to the caller of that method.
 */
using System.Runtime.InteropServices;

namespace Dynamsoft
{
    /// <summary>
    /// Summary description for DMDLSConnectionParameters.
    /// </summary>
    public class DMDLSConnectionParameters
    {
        string m_MainServerURL;
        string m_StandbyServerURL;
        string m_HandshakeCode;
        string m_SessionPassword;
        EnumDMDeploymentType m_DeploymentType;
        EnumDMChargeWay m_ChargeWay;
        EnumDMUUIDGenerationMethod m_UUIDGenerationMethod;
        int m_MaxBufferDays;
        /// <summary>
        /// Read by ConvertToInner through its Length, so it must not be null when that method runs;
        /// the constructor always sets it to an array, possibly empty.
        /// </summary>
        EnumDMLicenseModule[] m_LimitedLicenseModules;
        int m_MaxConcurrentInstanceCount;
        string m_OrganizationID;
        int m_Products;
        public string MainServerURL
        {
            get { return m_MainServerURL; }
            set { m_MainServerURL = value; }
        }
        public string StandbyServerURL
        {
            get { return m_StandbyServerURL; }
            set { m_StandbyServerURL = value; }
        }
        public string HandshakeCode
        {
            get { return m_HandshakeCode; }
            set { m_HandshakeCode = value; }
        }
        public string SessionPassword
        {
            get { return m_SessionPassword; }
            set { m_SessionPassword = value; }
        }
        public EnumDMDeploymentType DeploymentType
        {
            get { return m_DeploymentType; }
            set { m_DeploymentType = value; }
        }
        public EnumDMChargeWay ChargeWay
        {
            get { return m_ChargeWay; }
            set { m_ChargeWay = value; }
        }
        public EnumDMUUIDGenerationMethod UUIDGenerationMethod
        {
            get { return m_UUIDGenerationMethod; }
            set { m_UUIDGenerationMethod = value; }
        }
        public int MaxBufferDays
        {
            get { return m_MaxBufferDays; }
            set { m_MaxBufferDays = value; }
        }
        public EnumDMLicenseModule[] LimitedLicenseModules
        {
            get { return m_LimitedLicenseModules; }
            set { m_LimitedLicenseModules = value; }
        }
        public int MaxConcurrentInstanceCount
        {
            get { return m_MaxConcurrentInstanceCount; }
            set { m_MaxConcurrentInstanceCount = value; }
        }
        public string OrganizationID
        {
            get { return m_OrganizationID; }
            set { m_OrganizationID = value; }
        }
        public int Products
        {
            get { return m_Products; }
            set { m_Products = value; }
        }


        /// <summary>
        /// Copies every field out of the struct; the struct's pointers are only read here, never
        /// freed or kept.
        /// </summary>
        public DMDLSConnectionParameters(tagDMDLSConnectionParameters tParameters)
        {
            m_DeploymentType = tParameters.DeploymentType;
            m_ChargeWay = tParameters.ChargeWay;
            m_MaxBufferDays = tParameters.MaxBufferDays;
            m_UUIDGenerationMethod = tParameters.UUIDGenerationMehod;
            // Marshal.PtrToStringAnsi returns null for a zero pointer, so an unset URL in the
            // struct becomes a null property.
            m_MainServerURL = Marshal.PtrToStringAnsi(tParameters.MainServerURL);
            m_SessionPassword = Marshal.PtrToStringAnsi(tParameters.SessionPassword);
            m_StandbyServerURL = Marshal.PtrToStringAnsi(tParameters.StandbyServerURL);
            m_HandshakeCode = Marshal.PtrToStringAnsi(tParameters.HandshakeCode);
            m_MaxConcurrentInstanceCount = tParameters.MaxConcurrentInstanceCount;
            m_OrganizationID = Marshal.PtrToStringAnsi(tParameters.OrganizationID);
            m_Products = tParameters.Products;
            // Sized first so a count of zero still yields an empty array rather than null, and the
            // copy below is skipped.
            m_LimitedLicenseModules = new EnumDMLicenseModule[tParameters.LimitedLicenseModelsCount];
            if (tParameters.LimitedLicenseModelsCount > 0)
            {
                int[] limitedLicenseModules = new int[tParameters.LimitedLicenseModelsCount];
                // The native list is read as plain ints and then cast; for example a count of 2
                // with ints 1 and 4 gives DM_LM_ONED and DM_LM_DATAMATRIX.
                Marshal.Copy(tParameters.LimitedLicenseModules, limitedLicenseModules, 0, tParameters.LimitedLicenseModelsCount);
                for (int i = 0; i < tParameters.LimitedLicenseModelsCount; i++)
                {
                    // The cast does not check the value, so an int with no matching member is kept
                    // as a raw enum value.
                    m_LimitedLicenseModules[i] = (EnumDMLicenseModule)limitedLicenseModules[i];
                }
            }
        }
        /// <summary>
        /// Builds a struct whose pointer fields all refer to newly allocated global heap memory;
        /// each must be released with Marshal.FreeHGlobal once the struct is no longer used.
        /// </summary>
        public tagDMDLSConnectionParameters ConvertToInner()
        {
            tagDMDLSConnectionParameters tParameters = new tagDMDLSConnectionParameters();
            // A null string here gives a zero pointer, matching what the constructor turns back
            // into null.
            tParameters.MainServerURL = Marshal.StringToHGlobalAnsi(m_MainServerURL);
            tParameters.StandbyServerURL = Marshal.StringToHGlobalAnsi(m_StandbyServerURL);
            tParameters.HandshakeCode = Marshal.StringToHGlobalAnsi(m_HandshakeCode);
            tParameters.SessionPassword = Marshal.StringToHGlobalAnsi(m_SessionPassword);
            tParameters.DeploymentType = m_DeploymentType;
            tParameters.ChargeWay = m_ChargeWay;
            tParameters.UUIDGenerationMehod = m_UUIDGenerationMethod;
            tParameters.MaxBufferDays = m_MaxBufferDays;
            // The count stored here is also the element count passed to Marshal.Copy below, so the
            // two stay in step.
            tParameters.LimitedLicenseModelsCount = m_LimitedLicenseModules.Length;
            tParameters.MaxConcurrentInstanceCount = m_MaxConcurrentInstanceCount;
            tParameters.OrganizationID = Marshal.StringToHGlobalAnsi(m_OrganizationID);
            tParameters.Products = m_Products;

            // Four bytes per module; three modules need 12 bytes, and an empty array asks for 0
            // bytes and copies nothing.
            int limitedLicenseModulesSize = sizeof(int) * m_LimitedLicenseModules.Length;
            int[] limitedLicenseModules = new int[m_LimitedLicenseModules.Length];
            for (int i = 0; i < m_LimitedLicenseModules.Length; i++)
            {
                limitedLicenseModules[i] = (int)m_LimitedLicenseModules[i];
            }
            tParameters.LimitedLicenseModules = Marshal.AllocHGlobal(limitedLicenseModulesSize);
            Marshal.Copy(limitedLicenseModules, 0, tParameters.LimitedLicenseModules, tParameters.LimitedLicenseModelsCount);
            return tParameters;
        }
    }
}
