/*
 * Holds the Aztec symbol's module size, rows, columns and layer number read from a tagAztecDetails
 * struct, exposes them read-only, and rebuilds an equal struct with ConvertToInner.
 */
namespace Dynamsoft
{
	public class AztecDetails
	{
		private int m_ModuleSize;
		private int m_Rows;
		private int m_Columns;
		private int m_LayerNumber;


		public AztecDetails(tagAztecDetails tagBR)
		{
			this.m_ModuleSize = tagBR.ModuleSize;
			this.m_Rows = tagBR.Rows;
			this.m_Columns = tagBR.Columns;
			this.m_LayerNumber = tagBR.LayerNumber;
		}


		/// <summary>
		/// Plain field copy with no unmanaged allocation, so the returned struct needs no freeing.
		/// </summary>
		public tagAztecDetails ConvertToInner()
		{
			return new tagAztecDetails() { ModuleSize = this.m_ModuleSize, Rows = this.m_Rows, Columns = this.m_Columns, LayerNumber = this.m_LayerNumber };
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


		public int LayerNumber
		{
			get
			{
				return this.m_LayerNumber;
			}
		}
	}
}
