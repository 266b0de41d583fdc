/*
 * Holds PDF417 symbol details from a tagPDF417Details struct (module size, rows, columns, error
 * correction level and the two row-indicator values) as read-only values, and rebuilds an equal
 * struct with ConvertToInner.
 */
namespace Dynamsoft
{
	public class PDF417Details
	{
		private int m_ModuleSize;
		private int m_Rows;
		private int m_Columns;
		private int m_ErrorCorrectionLevel;
		/// <summary>
		/// The row-indicator values are kept as the raw ints from the struct, not converted to
		/// bool, so ConvertToInner returns them unchanged.
		/// </summary>
		private int m_HasLeftRowIndicator;
		private int m_HasRightRowIndicator;


		public PDF417Details(tagPDF417Details tagBR)
		{
            this.m_ModuleSize = tagBR.ModuleSize;
            this.m_Rows = tagBR.Rows;
            this.m_Columns = tagBR.Columns;
            this.m_ErrorCorrectionLevel = tagBR.ErrorCorrectionLevel;
            this.m_HasLeftRowIndicator = tagBR.HasLeftRowIndicator;
            this.m_HasRightRowIndicator = tagBR.HasRightRowIndicator;
		}


		/// <summary>
		/// Field-for-field copy with no unmanaged allocation, so nothing needs freeing afterwards.
		/// </summary>
		public tagPDF417Details ConvertToInner()
		{
			return new tagPDF417Details()
			{
				ModuleSize = this.m_ModuleSize,
				Rows = this.m_Rows,
				Columns = this.m_Columns,
				ErrorCorrectionLevel = this.m_ErrorCorrectionLevel,
				HasLeftRowIndicator = this.m_HasLeftRowIndicator,
				HasRightRowIndicator = this.m_HasRightRowIndicator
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


		public int ErrorCorrectionLevel
		{
			get
			{
				return this.m_ErrorCorrectionLevel;
			}
		}


		public int HasLeftRowIndicator
		{
			get
			{
				return this.m_HasLeftRowIndicator;
			}
		}


		public int HasRightRowIndicator
		{
			get
			{
				return this.m_HasRightRowIndicator;
			}
		}
	}
}
