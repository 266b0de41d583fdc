/*
 * Copies the 1D barcode details from a tagOneDCodeDetails struct into managed form: module size,
 * three byte buffers for start characters, stop characters and check digit, and three two-float
 * pattern ranges. Each byte buffer follows the same rule on the way in. A buffer is null unless
 * the struct gives a positive length and a non-zero pointer, and one trailing zero is removed.
 * ConvertToInner reverses this by allocating a fresh unmanaged block for each non-null buffer,
 * which the receiver must free with Marshal.FreeHGlobal.
 */
using System;

namespace Dynamsoft
{
	public class OneDCodeDetails
	{
		private int m_ModuleSize;
		private byte[] m_StartCharsBytes;
		private byte[] m_StopCharsBytes;
		private byte[] m_CheckDigitBytes;
		/// <summary>
		/// Each range array always has exactly two elements after construction.
		/// </summary>
		private float[] m_StartPatternRange;
		private float[] m_MiddlePatternRange;
		private float[] m_EndPatternRange;


		public OneDCodeDetails(tagOneDCodeDetails tagBR)
		{
			this.m_ModuleSize = tagBR.ModuleSize;
			// The three buffers below follow the same steps, so a change to one should be repeated
			// in the other two to keep them consistent.
			if (tagBR.StartCharsBytesLength > 0 && tagBR.StartCharsBytes != IntPtr.Zero)
			{
				byte[] bytes = new byte[tagBR.StartCharsBytesLength];
				System.Runtime.InteropServices.Marshal.Copy(tagBR.StartCharsBytes, bytes, 0, tagBR.StartCharsBytesLength);
				// With StartCharsBytesLength 3 and bytes ending in 0, 2 bytes are stored; with a
				// non-zero last byte, all 3 are kept. Only a single trailing zero is removed.
				if (bytes[bytes.Length - 1] == 0) // Careful, the accompanying bytes may ends with a '\0'.
				{
					this.m_StartCharsBytes = new byte[tagBR.StartCharsBytesLength - 1];
                    System.Runtime.InteropServices.Marshal.Copy(tagBR.StartCharsBytes, this.m_StartCharsBytes, 0, tagBR.StartCharsBytesLength - 1);
				}
				else
				{
					this.m_StartCharsBytes = new byte[tagBR.StartCharsBytesLength];
					System.Runtime.InteropServices.Marshal.Copy(tagBR.StartCharsBytes, this.m_StartCharsBytes, 0, tagBR.StartCharsBytesLength);
				}
			}
			else
			{
				// Null, not an empty array, marks an absent buffer; ConvertToInner turns it back
				// into length 0 and a zero pointer.
				this.m_StartCharsBytes = null;
			}
			if (tagBR.StopCharsBytesLength > 0 && tagBR.StopCharsBytes != IntPtr.Zero)
			{
				byte[] bytes = new byte[tagBR.StopCharsBytesLength];
				System.Runtime.InteropServices.Marshal.Copy(tagBR.StopCharsBytes, bytes, 0, tagBR.StopCharsBytesLength);
				if (bytes[bytes.Length - 1] == 0) // Careful, the accompanying bytes may ends with a '\0'.
				{
                    this.m_StopCharsBytes = new byte[tagBR.StopCharsBytesLength - 1];
                    System.Runtime.InteropServices.Marshal.Copy(tagBR.StopCharsBytes, this.m_StopCharsBytes, 0, tagBR.StopCharsBytesLength - 1);
				}
				else
				{
                    this.m_StopCharsBytes = new byte[tagBR.StopCharsBytesLength];
                    System.Runtime.InteropServices.Marshal.Copy(tagBR.StopCharsBytes, this.m_StopCharsBytes, 0, tagBR.StopCharsBytesLength);
				}
			}
			else
			{
				this.m_StopCharsBytes = null;
			}
			if (tagBR.CheckDigitBytesLength > 0 && tagBR.CheckDigitBytes != IntPtr.Zero)
			{
				byte[] bytes = new byte[tagBR.CheckDigitBytesLength];
				System.Runtime.InteropServices.Marshal.Copy(tagBR.CheckDigitBytes, bytes, 0, tagBR.CheckDigitBytesLength);
				if (bytes[bytes.Length - 1] == 0) // Careful, the accompanying bytes may ends with a '\0'.
				{
                    this.m_CheckDigitBytes = new byte[tagBR.CheckDigitBytesLength - 1];
                    System.Runtime.InteropServices.Marshal.Copy(tagBR.CheckDigitBytes, this.m_CheckDigitBytes, 0, tagBR.CheckDigitBytesLength - 1);
				}
				else
				{
                    this.m_CheckDigitBytes = new byte[tagBR.CheckDigitBytesLength];
                    System.Runtime.InteropServices.Marshal.Copy(tagBR.CheckDigitBytes, this.m_CheckDigitBytes, 0, tagBR.CheckDigitBytesLength);
				}
			}
			else
			{
				this.m_CheckDigitBytes = null;
			}
			m_StartPatternRange = new float[2];
			m_MiddlePatternRange = new float[2];
			m_EndPatternRange = new float[2];
			// The struct's range arrays must hold at least two elements each; the values are
			// copied, so the managed arrays are independent of the struct.
			for(int i = 0; i < 2; i ++)
			{
				m_StartPatternRange[i] = tagBR.StartPatternRange[i];
				m_MiddlePatternRange[i] = tagBR.MiddlePatternRange[i];
				m_EndPatternRange[i] = tagBR.EndPatternRange[i];
			}
		}


		/// <summary>
		/// Up to three unmanaged blocks are allocated, one for each non-null byte buffer; null
		/// buffers produce no allocation.
		/// </summary>
		public tagOneDCodeDetails ConvertToInner()
		{
			tagOneDCodeDetails details = new tagOneDCodeDetails();
			details.ModuleSize = this.m_ModuleSize;
			if (m_StartCharsBytes != null)
			{
				// The trimmed length is written back, so a buffer that arrived with a trailing
				// zero leaves without one.
				details.StartCharsBytesLength = this.m_StartCharsBytes.Length;
				details.StartCharsBytes = System.Runtime.InteropServices.Marshal.AllocHGlobal(this.m_StartCharsBytes.Length);
				System.Runtime.InteropServices.Marshal.Copy(this.m_StartCharsBytes, 0, details.StartCharsBytes, this.m_StartCharsBytes.Length);
			}
			else
			{
				details.StartCharsBytesLength = 0;
				details.StartCharsBytes = IntPtr.Zero;
			}
			if (m_StopCharsBytes != null)
			{
				details.StopCharsBytesLength = this.m_StopCharsBytes.Length;
				details.StopCharsBytes = System.Runtime.InteropServices.Marshal.AllocHGlobal(this.m_StopCharsBytes.Length);
				System.Runtime.InteropServices.Marshal.Copy(this.m_StopCharsBytes, 0, details.StopCharsBytes, this.m_StopCharsBytes.Length);
			}
			else
			{
				details.StopCharsBytesLength = 0;
				details.StopCharsBytes = IntPtr.Zero;
			}
			if (m_CheckDigitBytes != null)
			{
				details.CheckDigitBytesLength = this.m_CheckDigitBytes.Length;
				details.CheckDigitBytes = System.Runtime.InteropServices.Marshal.AllocHGlobal(this.m_CheckDigitBytes.Length);
				System.Runtime.InteropServices.Marshal.Copy(this.m_CheckDigitBytes, 0, details.CheckDigitBytes, this.m_CheckDigitBytes.Length);
			}
			else
			{
				details.CheckDigitBytesLength = 0;
				details.CheckDigitBytes = IntPtr.Zero;
			}
			// The range arrays are assigned by reference, not copied, so the struct and this
			// object hold the same float arrays, unlike the copy made in the constructor.
			details.StartPatternRange = m_StartPatternRange;
			details.MiddlePatternRange = m_MiddlePatternRange;
			details.EndPatternRange = m_EndPatternRange;
			return details;
		}


		public int ModuleSize
		{
			get
			{
				return this.m_ModuleSize;
			}
		}


		public byte[] StartCharsBytes
		{
			get
			{
				return this.m_StartCharsBytes;
			}
		}


		public byte[] StopCharsBytes
		{
			get
			{
				return this.m_StopCharsBytes;
			}
		}


		public byte[] CheckDigitBytes
		{
			get
			{
				return this.m_CheckDigitBytes;
			}
		}


		/// <summary>
		/// Returns the stored two-element array directly, so changes made through it are seen by
		/// ConvertToInner.
		/// </summary>
		public float[] StartPatternRange
		{
			get
			{
				return this.m_StartPatternRange;
			}
		}


		public float[] MiddlePatternRange
		{
			get
			{
				return this.m_MiddlePatternRange;
			}
		}


		public float[] EndPatternRange
		{
			get
			{
				return this.m_EndPatternRange;
			}
		}
	}
}
