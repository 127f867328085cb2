/*
 * Holds one serializable row of three decimal amounts and three ints, each exposed through a
 * property that stores and returns its field unchanged. There are no sums or checks among the
 * amounts.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_GL_G100000_3:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_GL_G100000_3
	{
		public OD_GL_G100000_3()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		/// <summary>
		/// These amounts are non-nullable decimals, so each starts at 0 and an unfilled amount
		/// reads as zero.
		/// </summary>
		private decimal _bndjrzfje303;
		private decimal _bndsjftcbje302;
		private decimal _bndtcbcje304;
		/// <summary>
		/// A plain int, unlike the int? QDHZZXCBFTXY126 in OD_GL_G000000_1, so an unset value here
		/// reads 0 rather than null.
		/// </summary>
		private int _qdhzzxcbftxy301;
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
		/// BNDJRZFJE303
		/// </summary>
		public decimal BNDJRZFJE303
		{
			set{ _bndjrzfje303=value;}
			get{return _bndjrzfje303;}
		}
		/// <summary>
		/// BNDSJFTCBJE302
		/// </summary>
		public decimal BNDSJFTCBJE302
		{
			set{ _bndsjftcbje302=value;}
			get{return _bndsjftcbje302;}
		}
		/// <summary>
		/// BNDTCBCJE304
		/// </summary>
		public decimal BNDTCBCJE304
		{
			set{ _bndtcbcje304=value;}
			get{return _bndtcbcje304;}
		}
		/// <summary>
		/// QDHZZXCBFTXY301
		/// </summary>
		public int QDHZZXCBFTXY301
		{
			set{ _qdhzzxcbftxy301=value;}
			get{return _qdhzzxcbftxy301;}
		}
		#endregion Model

	}
}
