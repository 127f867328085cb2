using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_A_N_104000:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_A_N_104000
	{
		public OD_SD_A_N_104000()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _cwfy;
		private decimal _cwjw;
		private decimal _glfy;
		private decimal _gljw;
		private decimal _xsfy;
		private decimal _xsjw;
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
		/// CWFY
		/// </summary>
		public decimal CWFY
		{
			set{ _cwfy=value;}
			get{return _cwfy;}
		}
		/// <summary>
		/// CWJW
		/// </summary>
		public decimal CWJW
		{
			set{ _cwjw=value;}
			get{return _cwjw;}
		}
		/// <summary>
		/// GLFY
		/// </summary>
		public decimal GLFY
		{
			set{ _glfy=value;}
			get{return _glfy;}
		}
		/// <summary>
		/// GLJW
		/// </summary>
		public decimal GLJW
		{
			set{ _gljw=value;}
			get{return _gljw;}
		}
		/// <summary>
		/// XSFY
		/// </summary>
		public decimal XSFY
		{
			set{ _xsfy=value;}
			get{return _xsfy;}
		}
		/// <summary>
		/// XSJW
		/// </summary>
		public decimal XSJW
		{
			set{ _xsjw=value;}
			get{return _xsjw;}
		}
		#endregion Model

	}
}
