/*
 * Serializable holder of fourteen string values, each behind a property that stores and returns it
 * unchanged; every value is null on a new instance.
 */
using System;
namespace Pelbevio.eTax.TaxManagement.Model
{
	/// <summary>
	/// TS_KQYFK:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class TS_KQYFK
	{
		public TS_KQYFK()
		{}
		#region Model
		private string _nsrmc;
		private string _nsrsbh;
		/// <summary>
		/// wcjydswjg also appears on SW_SX_KQYBYDJ_SQBXX, but no conversion between the two types
		/// is defined here.
		/// </summary>
		private string _wcjydswjg;
		private string _wcjydbsry;
		private string _ddrq;
		/// <summary>
		/// _byglyxqq/_byglyxqz and _sjjyqq/_sjjyqz are two pairs kept as raw text, so no
		/// relationship inside either pair is enforced.
		/// </summary>
		private string _byglyxqq;
		private string _byglyxqz;
		private string _byrq;
		private string _sjjyqq;
		private string _sjjyqz;
		private string _jydd;
		private string _hwcfdd;
        /// <summary>
        /// _wcjyzmbh is declared after _hwcfdd although its property comes fifth. Member order in
        /// C# does not affect behaviour.
        /// </summary>
        private string _wcjyzmbh;
	    private string _uuid;
		public string nsrmc
		{
			set{ _nsrmc=value;}
			get{return _nsrmc;}
		}
		public string nsrsbh
		{
			set{ _nsrsbh=value;}
			get{return _nsrsbh;}
		}
		public string wcjydswjg
		{
			set{ _wcjydswjg=value;}
			get{return _wcjydswjg;}
		}
		public string wcjydbsry
		{
			set{ _wcjydbsry=value;}
			get{return _wcjydbsry;}
		}
		public string wcjyzmbh
		{
			set{ _wcjyzmbh=value;}
			get{return _wcjyzmbh;}
		}
		public string ddrq
		{
			set{ _ddrq=value;}
			get{return _ddrq;}
		}
		public string byglyxqq
		{
			set{ _byglyxqq=value;}
			get{return _byglyxqq;}
		}
		public string byglyxqz
		{
			set{ _byglyxqz=value;}
			get{return _byglyxqz;}
		}
		public string byrq
		{
			set{ _byrq=value;}
			get{return _byrq;}
		}
		public string sjjyqq
		{
			set{ _sjjyqq=value;}
			get{return _sjjyqq;}
		}
		public string sjjyqz
		{
			set{ _sjjyqz=value;}
			get{return _sjjyqz;}
		}
		public string jydd
		{
			set{ _jydd=value;}
			get{return _jydd;}
		}
		public string hwcfdd
		{
			set{ _hwcfdd=value;}
			get{return _hwcfdd;}
		}
		public string uuid
		{
			set{ _uuid=value;}
			get{return _uuid;}
		}
		#endregion Model
	}
}
