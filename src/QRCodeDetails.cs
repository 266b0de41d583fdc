/*
 * Holds QR Code details from a tagQRCodeDetails struct as read-only values (size, version, model,
 * mode, error correction level, page numbering and a parity byte), and rebuilds an equal struct
 * with ConvertToInner.
 */
using System;

namespace Dynamsoft
{
	public class QRCodeDetails
	{
		private int m_ModuleSize;
		private int m_Rows;
		private int m_Columns;
		/// <summary>
		/// Kept as the struct's enum value without any range check, so whatever number the struct
		/// holds passes through in both directions.
		/// </summary>
		private EnumQRCodeErrorCorrectionLevel m_ErrorCorrectionLevel;
		private int m_Version;
		private int m_Model;
		private int m_Mode;
		/// <summary>
		/// Page and TotalPage are copied as given, with no check between them.
		/// </summary>
		private int m_Page;
		private int m_TotalPage;
		/// <summary>
		/// A single byte, copied as-is in both directions.
		/// </summary>
		private byte m_ParityData;


		public QRCodeDetails(tagQRCodeDetails tagBR)
		{
			this.m_ModuleSize = tagBR.ModuleSize;
			this.m_Rows = tagBR.Rows;
			this.m_Columns = tagBR.Columns;
			this.m_ErrorCorrectionLevel = tagBR.ErrorCorrectionLevel;
			this.m_Version = tagBR.Version;
			this.m_Model = tagBR.Model;
			this.m_Mode = tagBR.Mode;
			this.m_Page = tagBR.Page;
			this.m_TotalPage = tagBR.TotalPage;
			this.m_ParityData = tagBR.ParityData;
		}


		/// <summary>
		/// All ten fields are copied back one to one; no unmanaged memory is allocated, so the
		/// result needs no cleanup.
		/// </summary>
		public tagQRCodeDetails ConvertToInner()
		{
			return new tagQRCodeDetails()
			{
				ModuleSize = this.m_ModuleSize,
				Rows = this.m_Rows,
				Columns = this.m_Columns,
				ErrorCorrectionLevel = this.m_ErrorCorrectionLevel,
				Version = this.m_Version,
				Model = this.m_Model,
				Mode = this.m_Mode,
				Page = this.m_Page,
				TotalPage = this.m_TotalPage,
				ParityData = this.m_ParityData
			};
		}


		public int ModuleSize
		{
			get
			{
				return this.m_ModuleSize;
			}
		}


		public int Rows
		{
			get
			{
				return this.m_Rows;
			}
		}


		public int Columns
		{
			get
			{
				return this.m_Columns;
			}
		}


		public EnumQRCodeErrorCorrectionLevel ErrorCorrectionLevel
		{
			get
			{
				return this.m_ErrorCorrectionLevel;
			}
		}


		public int Version
		{
			get
			{
				return this.m_Version;
			}
		}


		public int Model
		{
			get
			{
				return this.m_Model;
			}
		}


		public int Mode
		{
			get
			{
				return this.m_Mode;
			}
		}


		public int Page
		{
			get
			{
				return this.m_Page;
			}
		}


		public int TotalPage
		{
			get
			{
				return this.m_TotalPage;
			}
		}


		public Byte ParityData
		{
			get
			{
				return this.m_ParityData;
			}
		}
	}
}
