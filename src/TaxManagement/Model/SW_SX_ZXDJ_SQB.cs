/*
 * Serializable holder of seven string values, each stored as given by its property and null until
 * set.
 */
using System;
namespace Pelbevio.eTax.TaxManagement.Model
{
	/// <summary>
	/// SW_SX_ZXDJ_SQB:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class SW_SX_ZXDJ_SQB
	{
		public SW_SX_ZXDJ_SQB()
		{}
		#region Model
		private string _nsrsbh;
		private string _nsrmc;
		/// <summary>
		/// _zxyydm here and _zxyy_dm on SW_SX_ZXDJ_KJSKDJ_ZB are spelled differently and are
		/// unrelated in code.
		/// </summary>
		private string _zxyydm;
		/// <summary>
		/// _jbr, _jbrzjlx and _jbrzjhm are independent fields, and the class does not check that
		/// they are supplied together.
		/// </summary>
		private string _jbr;
		private string _jbrzjlx;
		private string _jbrzjhm;
		private string _zxyysm;
		public string nsrsbh
		{
			set{ _nsrsbh=value;}
			get{return _nsrsbh;}
		}
		public string nsrmc
		{
			set{ _nsrmc=value;}
			get{return _nsrmc;}
		}
		public string zxyydm
		{
			set{ _zxyydm=value;}
			get{return _zxyydm;}
		}
		public string jbr
		{
			set{ _jbr=value;}
			get{return _jbr;}
		}
		public string jbrzjlx
		{
			set{ _jbrzjlx=value;}
			get{return _jbrzjlx;}
		}
		public string jbrzjhm
		{
			set{ _jbrzjhm=value;}
			get{return _jbrzjhm;}
		}
		public string zxyysm
		{
			set{ _zxyysm=value;}
			get{return _zxyysm;}
		}
		#endregion Model

	}
}
