using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_XF_CPY_BQWTJGQKBGB_1:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_XF_CPY_BQWTJGQKBGB_1
	{
		public OD_XF_CPY_BQWTJGQKBGB_1()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _bqdsdjsk;
		private string _sphfwssflbm;
		private decimal _stjgsl;
		private decimal _sysl;
		private string _wtfnsrmc;
		private string _wtfnsrsbh;
		private string _ysxfpmc;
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
		/// BQDSDJSK
		/// </summary>
		public decimal BQDSDJSK
		{
			set{ _bqdsdjsk=value;}
			get{return _bqdsdjsk;}
		}
		/// <summary>
		/// SPHFWSSFLBM
		/// </summary>
		public string SPHFWSSFLBM
		{
			set{ _sphfwssflbm=value;}
			get{return _sphfwssflbm;}
		}
		/// <summary>
		/// STJGSL
		/// </summary>
		public decimal STJGSL
		{
			set{ _stjgsl=value;}
			get{return _stjgsl;}
		}
		/// <summary>
		/// SYSL
		/// </summary>
		public decimal SYSL
		{
			set{ _sysl=value;}
			get{return _sysl;}
		}
		/// <summary>
		/// WTFNSRMC
		/// </summary>
		public string WTFNSRMC
		{
			set{ _wtfnsrmc=value;}
			get{return _wtfnsrmc;}
		}
		/// <summary>
		/// WTFNSRSBH
		/// </summary>
		public string WTFNSRSBH
		{
			set{ _wtfnsrsbh=value;}
			get{return _wtfnsrsbh;}
		}
		/// <summary>
		/// YSXFPMC
		/// </summary>
		public string YSXFPMC
		{
			set{ _ysxfpmc=value;}
			get{return _ysxfpmc;}
		}
		#endregion Model

	}
}
