using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_ZZ_CDD_HK2:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_ZZ_CDD_HK2
	{
		public OD_ZZ_CDD_HK2()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _bz;
		private string _fpdm;
		private decimal _je;
		private decimal _jxse;
		private string _rz;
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
		/// FPDM
		/// </summary>
		public string FPDM
		{
			set{ _fpdm=value;}
			get{return _fpdm;}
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
		/// RZ
		/// </summary>
		public string RZ
		{
			set{ _rz=value;}
			get{return _rz;}
		}
		#endregion Model

	}
}
