/*
 * Checks that DMDLSConnectionParameters and DMLTSConnectionParameters copy a
 * tagDMDLSConnectionParameters out of native memory and convert back with ConvertToInner.
 * NativeSettings builds the source struct with freshly allocated strings and a block of module
 * codes. The first two tests free those blocks right after construction, so the wrapper must hold
 * its own copies. AssertConverted then checks the converted struct and frees the blocks
 * ConvertToInner allocated.
 */
using System;
using System.Runtime.InteropServices;
using Dynamsoft;
using Xunit;

namespace BarcodeModels.Tests
{
    public class ConnectionParametersTests
    {
        /// <summary>
        /// The three module codes written into the native block and expected back, in the same
        /// order.
        /// </summary>
        static readonly EnumDMLicenseModule[] Modules =
        {
            EnumDMLicenseModule.DM_LM_ONED, EnumDMLicenseModule.DM_LM_QR_CODE, EnumDMLicenseModule.DM_LM_NONSTANDARD_BARCODE
        };

        [Fact]
        public void DMDLSConnectionParametersCopiesAndConvertsTheSettings()
        {
            tagDMDLSConnectionParameters native = NativeSettings();
            DMDLSConnectionParameters parameters = new DMDLSConnectionParameters(native);
            FreeSettings(native);

            // Changing one property after construction shows that ConvertToInner reads the current
            // property values, while the other settings keep their copied values.
            parameters.HandshakeCode = "changed";
            AssertConverted(parameters.ConvertToInner(), "changed", "200001");
        }

        [Fact]
        public void DMLTSConnectionParametersCopiesAndConvertsTheSettings()
        {
            tagDMDLSConnectionParameters native = NativeSettings();
            DMLTSConnectionParameters parameters = new DMLTSConnectionParameters(native);
            FreeSettings(native);

            // Here the organization is changed and the handshake code keeps its copied value.
            parameters.OrganizationID = "changed";
            AssertConverted(parameters.ConvertToInner(), "handshake", "changed");
        }

        [Fact]
        public void NoModulesAndZeroPointersGiveEmptyModulesAndNullStrings()
        {
            // From an all-zero struct the module list comes back empty rather than null, and every
            // string property is null.
            DMDLSConnectionParameters parameters = new DMDLSConnectionParameters(Native.Pass(new tagDMDLSConnectionParameters()));
            Assert.Empty(parameters.LimitedLicenseModules);
            Assert.Equal((null, null, null, null, null), (parameters.MainServerURL, parameters.StandbyServerURL,
                parameters.HandshakeCode, parameters.SessionPassword, parameters.OrganizationID));
            tagDMDLSConnectionParameters inner = parameters.ConvertToInner();
            Assert.Equal(0, inner.LimitedLicenseModelsCount);
            // The module pointer is freed whatever ConvertToInner put there, even with a count of
            // zero.
            Native.Free(inner.LimitedLicenseModules);

            // With the module list set to null, ConvertToInner is expected to throw
            // NullReferenceException.
            parameters.LimitedLicenseModules = null;
            Assert.Throws<NullReferenceException>(() => parameters.ConvertToInner());
        }

        static tagDMDLSConnectionParameters NativeSettings()
        {
            int[] codes = Array.ConvertAll(Modules, module => (int)module);
            // One int per module: 4 × 3 = 12 bytes for the three codes.
            IntPtr block = Marshal.AllocHGlobal(sizeof(int) * codes.Length);
            Marshal.Copy(codes, 0, block, codes.Length);
            // Pass copies only pointer values, so the strings and module block allocated here stay
            // owned by the test until FreeSettings releases them.
            return Native.Pass(new tagDMDLSConnectionParameters
            {
                MainServerURL = Marshal.StringToHGlobalAnsi("main-server"),
                StandbyServerURL = Marshal.StringToHGlobalAnsi("standby-server"),
                HandshakeCode = Marshal.StringToHGlobalAnsi("handshake"),
                SessionPassword = Marshal.StringToHGlobalAnsi("password"),
                DeploymentType = EnumDMDeploymentType.DM_DT_DESKTOP,
                ChargeWay = EnumDMChargeWay.DM_CW_INSTANCE_COUNT,
                UUIDGenerationMehod = EnumDMUUIDGenerationMethod.DM_UUIDGM_HARDWARE,
                MaxBufferDays = 7,
                LimitedLicenseModelsCount = codes.Length,
                LimitedLicenseModules = block,
                MaxConcurrentInstanceCount = 5,
                OrganizationID = Marshal.StringToHGlobalAnsi("200001"),
                Products = (int)(EnumProduct.PROD_DBR | EnumProduct.PROD_DLR)
            });
        }

        static void AssertConverted(tagDMDLSConnectionParameters inner, string handshakeCode, string organizationID)
        {
            // Sends the converted struct through native memory, as a caller would receive it,
            // before reading it.
            inner = Native.Pass(inner);
            Assert.Equal(("main-server", "standby-server", handshakeCode, "password", organizationID),
                (Marshal.PtrToStringAnsi(inner.MainServerURL), Marshal.PtrToStringAnsi(inner.StandbyServerURL),
                Marshal.PtrToStringAnsi(inner.HandshakeCode), Marshal.PtrToStringAnsi(inner.SessionPassword),
                Marshal.PtrToStringAnsi(inner.OrganizationID)));
            // The final 3 is the int value expected for PROD_DBR | PROD_DLR as set in
            // NativeSettings.
            Assert.Equal((EnumDMDeploymentType.DM_DT_DESKTOP, EnumDMChargeWay.DM_CW_INSTANCE_COUNT, EnumDMUUIDGenerationMethod.DM_UUIDGM_HARDWARE, 7, 5, 3),
                (inner.DeploymentType, inner.ChargeWay, inner.UUIDGenerationMehod, inner.MaxBufferDays, inner.MaxConcurrentInstanceCount, inner.Products));
            // The array is sized from the converted count, so a wrong count shows up as a length
            // mismatch against Modules.
            int[] codes = new int[inner.LimitedLicenseModelsCount];
            Marshal.Copy(inner.LimitedLicenseModules, codes, 0, codes.Length);
            Assert.Equal(Array.ConvertAll(Modules, module => (int)module), codes);
            // The pointers freed here are the ones ConvertToInner allocated, not the
            // NativeSettings ones, which were already freed.
            FreeSettings(inner);
        }

        static void FreeSettings(tagDMDLSConnectionParameters settings)
        {
            // Frees the five string pointers and the module block; the other fields hold values,
            // not memory.
            Native.Free(settings.MainServerURL, settings.StandbyServerURL, settings.HandshakeCode, settings.SessionPassword,
                settings.OrganizationID, settings.LimitedLicenseModules);
        }
    }
}
