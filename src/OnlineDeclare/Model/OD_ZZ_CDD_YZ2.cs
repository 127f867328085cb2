using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_ZZ_CDD_YZ2:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_ZZ_CDD_YZ2
	{
		public OD_ZZ_CDD_YZ2()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _bz;
		private decimal _je;
		private decimal _jxse;
		private string _pzzl;
		private string _pzzldm;
		private decimal _rz;
		private string _xh;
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
		/// BZ
		/// </summary>
		public string BZ
		{
			set{ _bz=value;}
			get{return _bz;}
		}
		/// <summary>
		/// JE
		/// </summary>
		public decimal JE
		{
			set{ _je=value;}
			get{return _je;}
		}
		/// <summary>
		/// JXSE
		/// </summary>
		public decimal JXSE
		{
			set{ _jxse=value;}
			get{return _jxse;}
		}
		/// <summary>
		/// PZZL
		/// </summary>
		public string PZZL
		{
			set{ _pzzl=value;}
			get{return _pzzl;}
		}
		/// <summary>
		/// PZZLDM
		/// </summary>
		public string PZZLDM
		{
			set{ _pzzldm=value;}
			get{return _pzzldm;}
		}
		/// <summary>
		/// RZ
		/// </summary>
		public decimal RZ
		{
			set{ _rz=value;}
			get{return _rz;}
		}
		/// <summary>
		/// XH
		/// </summary>
		public string XH
		{
			set{ _xh=value;}
			get{return _xh;}
		}
		#endregion Model

	}
}
