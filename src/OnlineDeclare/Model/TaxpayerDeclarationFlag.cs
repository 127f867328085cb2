/*
 * Holds a per-taxpayer row: a string id, an int code and an int flag, each behind a plain
 * property.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// TaxpayerDeclarationFlag:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class TaxpayerDeclarationFlag
	{
		public TaxpayerDeclarationFlag()
		{}
		#region Model
		private string _nsrsbh;
		private int  _uiszdm;
		/// <summary>
		/// The explicit 0 matches the int default; because the flag is an int, not a bool, it
		/// accepts any value.
		/// </summary>
		private int _sfgsjy=0;
		/// <summary>
		/// 纳税人识别号
		/// </summary>
		public string TaxpayerId
		{
			set{ _nsrsbh=value;}
			get{return _nsrsbh;}
		}
		/// <summary>
		/// 申报表单编码
		/// </summary>
		public int SectorCode
		{
			set{ _uiszdm=value;}
			get{return _uiszdm;}
		}
		/// <summary>
		/// 是否公式校验
		/// </summary>
		public int IsReported
		{
			set{ _sfgsjy=value;}
			get{return _sfgsjy;}
		}

		#endregion Model

	}
}
