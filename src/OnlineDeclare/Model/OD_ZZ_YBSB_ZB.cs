using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_ZZ_YBSB_ZB:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_ZZ_YBSB_ZB
	{
		public OD_ZZ_YBSB_ZB()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _dyzzsbbdh;
		private string _hzfpbz;
		private int _zbc;
		private decimal _zbcolumn1;
		private decimal _zbcolumn10;
		private decimal _zbcolumn2;
		private decimal _zbcolumn3;
		private decimal _zbcolumn4;
		private decimal _zbcolumn5;
		private decimal _zbcolumn6;
		private decimal _zbcolumn7;
		private decimal _zbcolumn8;
		private decimal _zbcolumn9;
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// LC
		/// </summary>
		public int LC
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		/// <summary>
		/// DYZZSBBDH
		/// </summary>
		public string DYZZSBBDH
		{
			set{ _dyzzsbbdh=value;}
			get{return _dyzzsbbdh;}
		}
		/// <summary>
		/// HZFPBZ
		/// </summary>
		public string HZFPBZ
		{
			set{ _hzfpbz=value;}
			get{return _hzfpbz;}
		}
		/// <summary>
		/// ZBC
		/// </summary>
		public int ZBC
		{
			set{ _zbc=value;}
			get{return _zbc;}
		}
		/// <summary>
		/// ZBCOLUMN1
		/// </summary>
		public decimal ZBCOLUMN1
		{
			set{ _zbcolumn1=value;}
			get{return _zbcolumn1;}
		}
		/// <summary>
		/// ZBCOLUMN10
		/// </summary>
		public decimal ZBCOLUMN10
		{
			set{ _zbcolumn10=value;}
			get{return _zbcolumn10;}
		}
		/// <summary>
		/// ZBCOLUMN2
		/// </summary>
		public decimal ZBCOLUMN2
		{
			set{ _zbcolumn2=value;}
			get{return _zbcolumn2;}
		}
		/// <summary>
		/// ZBCOLUMN3
		/// </summary>
		public decimal ZBCOLUMN3
		{
			set{ _zbcolumn3=value;}
			get{return _zbcolumn3;}
		}
		/// <summary>
		/// ZBCOLUMN4
		/// </summary>
		public decimal ZBCOLUMN4
		{
			set{ _zbcolumn4=value;}
			get{return _zbcolumn4;}
		}
		/// <summary>
		/// ZBCOLUMN5
		/// </summary>
		public decimal ZBCOLUMN5
		{
			set{ _zbcolumn5=value;}
			get{return _zbcolumn5;}
		}
		/// <summary>
		/// ZBCOLUMN6
		/// </summary>
		public decimal ZBCOLUMN6
		{
			set{ _zbcolumn6=value;}
			get{return _zbcolumn6;}
		}
		/// <summary>
		/// ZBCOLUMN7
		/// </summary>
		public decimal ZBCOLUMN7
		{
			set{ _zbcolumn7=value;}
			get{return _zbcolumn7;}
		}
		/// <summary>
		/// ZBCOLUMN8
		/// </summary>
		public decimal ZBCOLUMN8
		{
			set{ _zbcolumn8=value;}
			get{return _zbcolumn8;}
		}
		/// <summary>
		/// ZBCOLUMN9
		/// </summary>
		public decimal ZBCOLUMN9
		{
			set{ _zbcolumn9=value;}
			get{return _zbcolumn9;}
		}
		#endregion Model

	}
}
