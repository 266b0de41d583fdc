/*
 * Holds the Data Matrix symbol measurements from a tagDataMatrixDetails struct (module size, rows,
 * columns and the data-region layout) as read-only values, and rebuilds an equal struct with
 * ConvertToInner.
 */
namespace Dynamsoft
{
	public class DataMatrixDetails
	{
		private int m_ModuleSize;
		private int m_Rows;
		private int m_Columns;
		private int m_DataRegionRows;
		private int m_DataRegionColumns;
		private int m_DataRegionNumber;


		public DataMatrixDetails(tagDataMatrixDetails tagBR)
		{
			this.m_ModuleSize = tagBR.ModuleSize;
			this.m_Rows = tagBR.Rows;
			this.m_Columns = tagBR.Columns;
			this.m_DataRegionRows = tagBR.DataRegionRows;
			this.m_DataRegionColumns = tagBR.DataRegionColumns;
			this.m_DataRegionNumber = tagBR.DataRegionNumber;
		}


		/// <summary>
		/// Copies the six int fields back one to one; nothing is allocated in unmanaged memory, so
		/// the result needs no cleanup and repeated calls give equal structs.
		/// </summary>
		public tagDataMatrixDetails ConvertToInner()
		{
			return new tagDataMatrixDetails()
			{
				ModuleSize = this.m_ModuleSize,
				Rows = this.m_Rows,
				Columns = this.m_Columns,
				DataRegionRows = this.m_DataRegionRows,
				DataRegionColumns = this.m_DataRegionColumns,
				DataRegionNumber = this.m_DataRegionNumber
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


		public int DataRegionRows
		{
			get
			{
				return this.m_DataRegionRows;
			}
		}


		public int DataRegionColumns
		{
			get
			{
				return this.m_DataRegionColumns;
			}
		}


		public int DataRegionNumber
		{
			get
			{
				return this.m_DataRegionNumber;
			}
		}
	}
}
