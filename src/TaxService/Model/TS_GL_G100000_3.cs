/*
 * Plain serializable row holder with two integer keys, one nullable integer and three nullable
 * decimal values, exposed through get/set properties that do no validation or computation.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_GL_G100000_3:实体类(属性说明自动提取数据库字段的描述信息)
	/// 说明：企业关联业务往来报告表
	/// </summary>
	[Serializable]
	public class TS_GL_G100000_3
	{
		public TS_GL_G100000_3()
		{}
		#region Model
		/// <summary>
		/// BXH and LC are non-nullable, so a new instance reports 0 for both until they are set.
		/// </summary>
		private int _bxh;
		private int _lc;
		/// <summary>
		/// These four fields are nullable and start as null, so an unfilled value stays distinct
		/// from an entered 0.
		/// </summary>
		private int? _qdhzzxcbftxy301;
		private decimal? _bndsjftcbje302;
		private decimal? _bndjrzfje303;
		private decimal? _bndtcbcje304;
		/// <summary>
		/// 表序号
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// 列次
		/// </summary>
		public int LC
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		/// <summary>
		/// QDHZZXCBFTXY301
		/// </summary>
		public int? QDHZZXCBFTXY301
		{
			set{ _qdhzzxcbftxy301=value;}
			get{return _qdhzzxcbftxy301;}
		}
		/// <summary>
		/// BNDSJFTCBJE302
		/// </summary>
		public decimal? BNDSJFTCBJE302
		{
			set{ _bndsjftcbje302=value;}
			get{return _bndsjftcbje302;}
		}
		/// <summary>
		/// BNDJRZFJE303
		/// </summary>
		public decimal? BNDJRZFJE303
		{
			set{ _bndjrzfje303=value;}
			get{return _bndjrzfje303;}
		}
		/// <summary>
		/// BNDTCBCJE304
		/// </summary>
		public decimal? BNDTCBCJE304
		{
			set{ _bndtcbcje304=value;}
			get{return _bndtcbcje304;}
		}
		#endregion
	}
}
