/*
 * Copies sampled image pixels from a tagSamplingImageData struct into a managed byte array and
 * back, taking Width times Height bytes; a 640 by 480 image gives 307200 bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace Dynamsoft
{
	public class SamplingImageData
	{
		private byte[] bytes;
		private int width;
		private int height;


		public SamplingImageData(tagSamplingImageData tagSID)
		{
			// A zero size or a zero pointer leaves Bytes null, but Width and Height are still kept
			// as given.
			if (tagSID.Width > 0 && tagSID.Height > 0 && tagSID.Bytes != IntPtr.Zero)
			{
				int length = tagSID.Height * tagSID.Width;
				bytes = new byte[length];
				Marshal.Copy(tagSID.Bytes, bytes, 0, length);
			}
			else
			{
				bytes = null;
			}
			width = tagSID.Width;
			height = tagSID.Height;
		}


		public tagSamplingImageData ConvertToInner()
		{
			tagSamplingImageData tagSID = new tagSamplingImageData();
			tagSID.Height = height;
			tagSID.Width = width;
			if (bytes != null)
			{
				// Allocates a new unmanaged block that the receiver must free with
				// Marshal.FreeHGlobal.
				tagSID.Bytes = Marshal.AllocHGlobal(bytes.Length);
				Marshal.Copy(bytes, 0, tagSID.Bytes, bytes.Length);
			}
			else
			{
				tagSID.Bytes = IntPtr.Zero;
			}
			return tagSID;
		}

		public byte[] Bytes
		{
			get
			{
				return bytes;
			}
		}


		public int Width
		{
			get
			{
				return width;
			}
		}


		public int Height
		{
			get
			{
				return height;
			}
		}
	}
}
