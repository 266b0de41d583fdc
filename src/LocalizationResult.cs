/*
 * Turns one tagLocalizationResult struct into a managed record of where a barcode was found. The
 * record holds format codes and names, four corner points, page, module size, angle, region and
 * document names, accompanying text bytes, confidence and a nine-element transformation matrix.
 * The constructor copies every pointer-backed value into managed strings and arrays.
 * ConvertToInner reverses that, allocating new unmanaged blocks for the four strings and the text
 * bytes, which the receiver of the struct must free with Marshal.FreeHGlobal.
 */
using System;

namespace Dynamsoft
{
	public class LocalizationResult
	{
		private EnumTerminatePhase m_stage;
		private EnumBarcodeFormat m_BarcodeFormat;
		private string m_BarcodeFormatString;
		private EnumBarcodeFormat_2 m_ExtendedBarcodeFormat;
		private string m_ExtendedBarcodeFormatString;
		/// <summary>
		/// Always four points once constructed, filled in struct order from X1/Y1 through X4/Y4.
		/// </summary>
		private System.Drawing.Point[] m_resultPoints;
		private int m_iPageNumber;
		private int m_iModuleSize;
		private int m_iAngle;
		private string m_strRegionName;
		private string m_strDocumentName;
		private EnumResultCoordinateType m_enumCoType;
		/// <summary>
		/// Null when the struct reported no text or a zero pointer; otherwise the bytes with one
		/// trailing zero removed.
		/// </summary>
		private byte[] m_AccompanyingTextBytes;
		private int m_Confidence;
		private double[] m_TransformationMatrix;


		public LocalizationResult(tagLocalizationResult tagBR)
		{
			m_stage = tagBR.TerminatePhase;
			m_BarcodeFormat = tagBR.BarcodeFormat;
			m_BarcodeFormatString = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(tagBR.BarcodeFormatString);
			m_ExtendedBarcodeFormat = tagBR.ExtendedBarcodeFormat;
			m_ExtendedBarcodeFormatString = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(tagBR.ExtendedBarcodeFormatString);
			// Point is a struct, so the array elements can be set in place right after allocation.
			m_resultPoints = new System.Drawing.Point[4];
			m_resultPoints[0].X = tagBR.X1;
			m_resultPoints[0].Y = tagBR.Y1;
			m_resultPoints[1].X = tagBR.X2;
			m_resultPoints[1].Y = tagBR.Y2;
			m_resultPoints[2].X = tagBR.X3;
			m_resultPoints[2].Y = tagBR.Y3;
			m_resultPoints[3].X = tagBR.X4;
			m_resultPoints[3].Y = tagBR.Y4;
			m_iPageNumber = tagBR.PageNumber;
			m_iModuleSize = tagBR.ModuleSize;
			m_iAngle = tagBR.Angle;
			m_strRegionName = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(tagBR.RegionName);
			m_strDocumentName = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(tagBR.DocumentName);

			m_enumCoType = tagBR.ResultCoordinateType;
			// Both a positive length and a non-zero pointer are needed before reading; if either
			// is missing, the field stays null.
			if (tagBR.AccompanyingTextBytesLength > 0 && tagBR.AccompanyingTextBytes != IntPtr.Zero)
			{
				byte [] bytes = new byte[tagBR.AccompanyingTextBytesLength];
				System.Runtime.InteropServices.Marshal.Copy(tagBR.AccompanyingTextBytes, bytes, 0, tagBR.AccompanyingTextBytesLength);
				// Only the last byte is checked, and only one zero is dropped: a length of 5
				// ending in 0 keeps 4 bytes, while a buffer ending in two zeros keeps one of them.
				// The first copy serves only this check; the kept bytes are copied again from the
				// same pointer.
				if (bytes[bytes.Length - 1] == 0) // Careful, the accompanying bytes may end with a '\0'.
				{
                    m_AccompanyingTextBytes = new byte[tagBR.AccompanyingTextBytesLength - 1];
                    System.Runtime.InteropServices.Marshal.Copy(tagBR.AccompanyingTextBytes, m_AccompanyingTextBytes, 0, tagBR.AccompanyingTextBytesLength - 1);
				}
				else
				{
                    m_AccompanyingTextBytes = new byte[tagBR.AccompanyingTextBytesLength];
                    System.Runtime.InteropServices.Marshal.Copy(tagBR.AccompanyingTextBytes, m_AccompanyingTextBytes, 0, tagBR.AccompanyingTextBytesLength);
				}
			}
			else
			{
				m_AccompanyingTextBytes = null;
			}
			m_Confidence = tagBR.Confidence;
			// Copied element by element into a new array, so the managed matrix does not share
			// storage with the struct's array; the struct must supply at least nine entries.
			m_TransformationMatrix = new double[9];
			for (int i = 0; i < 9; i++)
			{
				m_TransformationMatrix[i] = tagBR.TransformationMatrix[i];
			}
		}


		/// <summary>
		/// Because the constructor stripped any trailing zero, the length written back is the
		/// trimmed one, for example 4 for a native buffer of 5 that ended in 0.
		/// </summary>
		public tagLocalizationResult ConvertToInner()
		{
			tagLocalizationResult result = new tagLocalizationResult();
			result.TerminatePhase = this.m_stage;
			result.BarcodeFormat = this.m_BarcodeFormat;
			result.ExtendedBarcodeFormat = this.m_ExtendedBarcodeFormat;
			result.BarcodeFormatString = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(this.m_BarcodeFormatString);
			result.ExtendedBarcodeFormatString = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(this.m_ExtendedBarcodeFormatString);
			result.X1 = m_resultPoints[0].X;
			result.Y1 = m_resultPoints[0].Y;
			result.X2 = m_resultPoints[1].X;
			result.Y2 = m_resultPoints[1].Y;
			result.X3 = m_resultPoints[2].X;
			result.Y3 = m_resultPoints[2].Y;
			result.X4 = m_resultPoints[3].X;
			result.Y4 = m_resultPoints[3].Y;
			result.PageNumber = this.m_iPageNumber;
			result.ModuleSize = this.m_iModuleSize;
			result.Angle = this.m_iAngle;
			result.RegionName = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(this.m_strRegionName);
			result.DocumentName = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(this.m_strDocumentName);
			result.ResultCoordinateType = this.m_enumCoType;
			// Null maps back to a zero length and a zero pointer, mirroring the check the
			// constructor makes.
			if (m_AccompanyingTextBytes == null)
			{
				result.AccompanyingTextBytesLength = 0;
				result.AccompanyingTextBytes = IntPtr.Zero;
			}
			else
			{
				result.AccompanyingTextBytesLength = m_AccompanyingTextBytes.Length;
				result.AccompanyingTextBytes = System.Runtime.InteropServices.Marshal.AllocHGlobal(m_AccompanyingTextBytes.Length);
				System.Runtime.InteropServices.Marshal.Copy(m_AccompanyingTextBytes, 0, result.AccompanyingTextBytes, m_AccompanyingTextBytes.Length);
			}

			result.Confidence = m_Confidence;
			result.TransformationMatrix = new double[9];
			for (int i = 0; i < 9; i++)
			{
				result.TransformationMatrix[i] = m_TransformationMatrix[i];
			}
			return result;
		}


		public EnumTerminatePhase TerminatePhase
		{
			get
			{
				return this.m_stage;
			}
		}


		public EnumBarcodeFormat BarcodeFormat
		{
			get
			{
				return this.m_BarcodeFormat;
			}
		}


		public string BarcodeFormatString
		{
			get
			{
				return this.m_BarcodeFormatString;
			}
		}


		public EnumBarcodeFormat_2 BarcodeFormat_2
		{
			get
			{
				return this.m_ExtendedBarcodeFormat;
			}
		}


		[Obsolete("Deprecated. Use BarcodeFormatString instead.")]
		public string BarcodeFormatString_2
		{
			get
			{
				return this.m_ExtendedBarcodeFormatString;
			}
		}


		public int Angle
		{
			get
			{
				return this.m_iAngle;
			}
		}


		/// <summary>
		/// Returns the stored array itself, so edits made through it change what a later
		/// ConvertToInner writes out.
		/// </summary>
		public System.Drawing.Point[] ResultPoints
		{
			get
			{
				return this.m_resultPoints;
			}
		}


		public int ModuleSize
		{
			get
			{
				return this.m_iModuleSize;
			}
		}


		public int PageNumber
		{
			get
			{
				return this.m_iPageNumber;
			}
		}


		public string RegionName
		{
			get
			{
				return this.m_strRegionName;
			}
		}


		public string DocumentName
		{
			get
			{
				return this.m_strDocumentName;
			}
		}


		public EnumResultCoordinateType ResultCoordinateType
		{
			get
			{
				return this.m_enumCoType;
			}
		}


		public byte [] AccompanyingTextBytes
		{
			get
			{
				return this.m_AccompanyingTextBytes;
			}
		}


		public int Confidence
		{
			get
			{
				return this.m_Confidence;
			}
		}


		public double[] TransformationMatrix
		{
			get
			{
				return this.m_TransformationMatrix;
			}
		}
	}
}
