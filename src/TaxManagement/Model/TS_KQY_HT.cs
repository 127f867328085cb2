/*
 * Serializable holder of nine string values, each stored and returned unchanged through its
 * property; all of them start null.
 */
using System;
namespace Pelbevio.eTax.TaxManagement.Model
{
	/// <summary>
	/// TS_KQY_HT:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class TS_KQY_HT
	{
		public TS_KQY_HT()
		{}
		#region Model
		private string _hwmc;
		private string _sl;
		private string _xsdd;
		/// <summary>
		/// _yxqq and _yxqz are held as separate text values, so their relation is not checked.
		/// </summary>
		private string _yxqq;
		private string _yxqz;
		private string _htje;
		private string _lc;
		private string _htmc;
		/// <summary>
		/// _htbh shares its name with htbh on SW_SX_KQYBYDJ_HWXX, but the two types are not linked
		/// in this code.
		/// </summary>
		private string _htbh;
		public string hwmc
		{
			set{ _hwmc=value;}
			get{return _hwmc;}
		}
		public string sl
		{
			set{ _sl=value;}
			get{return _sl;}
		}
		public string xsdd
		{
			set{ _xsdd=value;}
			get{return _xsdd;}
		}
		public string yxqq
		{
			set{ _yxqq=value;}
			get{return _yxqq;}
		}
		public string yxqz
		{
			set{ _yxqz=value;}
			get{return _yxqz;}
		}
		public string htje
		{
			set{ _htje=value;}
			get{return _htje;}
		}
		public string lc
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		public string htmc
		{
			set{ _htmc=value;}
			get{return _htmc;}
		}
		public string htbh
		{
			set{ _htbh=value;}
			get{return _htbh;}
		}
		#endregion Model

	}
}
