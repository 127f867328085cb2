using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_A_N_SKWGQYXXBGB_2:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_A_N_SKWGQYXXBGB_2
	{
		public OD_SD_A_N_SKWGQYXXBGB_2()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _cgbl;
		private decimal _cgsl;
		private string _gdmc;
		private decimal _jjcgbl;
		private decimal _jjcgsl;
		private DateTime? _jjqzsjq;
		private DateTime? _jjqzsjz;
		private decimal _zjcgbl;
		private decimal _zjcgsl;
		private DateTime? _zjqzsjq;
		private DateTime? _zjqzsjz;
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
		/// CGBL
		/// </summary>
		public decimal CGBL
		{
			set{ _cgbl=value;}
			get{return _cgbl;}
		}
		/// <summary>
		/// CGSL
		/// </summary>
		public decimal CGSL
		{
			set{ _cgsl=value;}
			get{return _cgsl;}
		}
		/// <summary>
		/// GDMC
		/// </summary>
		public string GDMC
		{
			set{ _gdmc=value;}
			get{return _gdmc;}
		}
		/// <summary>
		/// JJCGBL
		/// </summary>
		public decimal JJCGBL
		{
			set{ _jjcgbl=value;}
			get{return _jjcgbl;}
		}
		/// <summary>
		/// JJCGSL
		/// </summary>
		public decimal JJCGSL
		{
			set{ _jjcgsl=value;}
			get{return _jjcgsl;}
		}
		/// <summary>
		/// JJQZSJQ
		/// </summary>
		public DateTime? JJQZSJQ
		{
			set{ _jjqzsjq=value;}
			get{return _jjqzsjq;}
		}
		/// <summary>
		/// JJQZSJZ
		/// </summary>
		public DateTime? JJQZSJZ
		{
			set{ _jjqzsjz=value;}
			get{return _jjqzsjz;}
		}
		/// <summary>
		/// ZJCGBL
		/// </summary>
		public decimal ZJCGBL
		{
			set{ _zjcgbl=value;}
			get{return _zjcgbl;}
		}
		/// <summary>
		/// ZJCGSL
		/// </summary>
		public decimal ZJCGSL
		{
			set{ _zjcgsl=value;}
			get{return _zjcgsl;}
		}
		/// <summary>
		/// ZJQZSJQ
		/// </summary>
		public DateTime? ZJQZSJQ
		{
			set{ _zjqzsjq=value;}
			get{return _zjqzsjq;}
		}
		/// <summary>
		/// ZJQZSJZ
		/// </summary>
		public DateTime? ZJQZSJZ
		{
			set{ _zjqzsjz=value;}
			get{return _zjqzsjz;}
		}
		#endregion Model

	}
}
