using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_ZZ_ZB:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_ZZ_ZB
	{
		public OD_ZZ_ZB()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal? _jzjtbnlj;
		private decimal? _jzjtbys;
		private decimal? _ybbnlj;
		private decimal? _ybbys;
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
		/// JZJTBNLJ
		/// </summary>
		public decimal? JZJTBNLJ
		{
			set{ _jzjtbnlj=value;}
			get{return _jzjtbnlj;}
		}
		/// <summary>
		/// JZJTBYS
		/// </summary>
		public decimal? JZJTBYS
		{
			set{ _jzjtbys=value;}
			get{return _jzjtbys;}
		}
		/// <summary>
		/// YBBNLJ
		/// </summary>
		public decimal? YBBNLJ
		{
			set{ _ybbnlj=value;}
			get{return _ybbnlj;}
		}
		/// <summary>
		/// YBBYS
		/// </summary>
		public decimal? YBBYS
		{
			set{ _ybbys=value;}
			get{return _ybbys;}
		}
		#endregion Model

	}
}
