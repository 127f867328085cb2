/*
 * Serializable row of one int, BXH, and fourteen decimal amounts: seven with SR_ names and seven
 * with ZC_ names. Each amount has a plain get/set property over its own private field. Nothing is
 * validated or derived here, so any totals among the amounts stay consistent only if whoever fills
 * the row makes them so.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_GL_LW_Lwjyb:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_GL_LW_Lwjyb
	{
		public OD_GL_LW_Lwjyb()
		{}
		#region Model
		/// <summary>
		/// BXH is the only int, and like every field here it holds its default of 0 after the empty
		/// constructor runs.
		/// </summary>
		private int _bxh;
		private decimal _sr_jnfglsr;
		private decimal _sr_jnglsr;
		private decimal _sr_jnsr;
		private decimal _sr_jwfglsr;
		private decimal _sr_jwglsr;
		private decimal _sr_jwsr;
		/// <summary>
		/// SR_ZE is not summed from the other SR_ fields. Setting SR_JNSR to 300 and SR_JWSR to 200
		/// still leaves SR_ZE at 0 until a caller assigns it, for example 500.
		/// </summary>
		private decimal _sr_ze;
		private decimal _zc_jnfglzc;
		private decimal _zc_jnglzc;
		private decimal _zc_jnzc;
		private decimal _zc_jwfglzc;
		private decimal _zc_jwglzc;
		private decimal _zc_jwzc;
		/// <summary>
		/// Six ZC_ fields mirror six SR_ suffixes, while SR_ZE and ZC_LWZC have no counterpart in
		/// the other group.
		/// </summary>
		private decimal _zc_lwzc;
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// SR_JNFGLSR
		/// </summary>
		public decimal SR_JNFGLSR
		{
			set{ _sr_jnfglsr=value;}
			get{return _sr_jnfglsr;}
		}
		/// <summary>
		/// SR_JNGLSR
		/// </summary>
		public decimal SR_JNGLSR
		{
			set{ _sr_jnglsr=value;}
			get{return _sr_jnglsr;}
		}
		/// <summary>
		/// SR_JNSR
		/// </summary>
		public decimal SR_JNSR
		{
			set{ _sr_jnsr=value;}
			get{return _sr_jnsr;}
		}
		/// <summary>
		/// SR_JWFGLSR
		/// </summary>
		public decimal SR_JWFGLSR
		{
			set{ _sr_jwfglsr=value;}
			get{return _sr_jwfglsr;}
		}
		/// <summary>
		/// SR_JWGLSR
		/// </summary>
		public decimal SR_JWGLSR
		{
			set{ _sr_jwglsr=value;}
			get{return _sr_jwglsr;}
		}
		/// <summary>
		/// SR_JWSR
		/// </summary>
		public decimal SR_JWSR
		{
			set{ _sr_jwsr=value;}
			get{return _sr_jwsr;}
		}
		/// <summary>
		/// SR_ZE
		/// </summary>
		public decimal SR_ZE
		{
			set{ _sr_ze=value;}
			get{return _sr_ze;}
		}
		/// <summary>
		/// ZC_JNFGLZC
		/// </summary>
		public decimal ZC_JNFGLZC
		{
			set{ _zc_jnfglzc=value;}
			get{return _zc_jnfglzc;}
		}
		/// <summary>
		/// ZC_JNGLZC
		/// </summary>
		public decimal ZC_JNGLZC
		{
			set{ _zc_jnglzc=value;}
			get{return _zc_jnglzc;}
		}
		/// <summary>
		/// ZC_JNZC
		/// </summary>
		public decimal ZC_JNZC
		{
			set{ _zc_jnzc=value;}
			get{return _zc_jnzc;}
		}
		/// <summary>
		/// ZC_JWFGLZC
		/// </summary>
		public decimal ZC_JWFGLZC
		{
			set{ _zc_jwfglzc=value;}
			get{return _zc_jwfglzc;}
		}
		/// <summary>
		/// ZC_JWGLZC
		/// </summary>
		public decimal ZC_JWGLZC
		{
			set{ _zc_jwglzc=value;}
			get{return _zc_jwglzc;}
		}
		/// <summary>
		/// ZC_JWZC
		/// </summary>
		public decimal ZC_JWZC
		{
			set{ _zc_jwzc=value;}
			get{return _zc_jwzc;}
		}
		/// <summary>
		/// ZC_LWZC
		/// </summary>
		public decimal ZC_LWZC
		{
			// This setter, like every setter here, accepts any decimal, negatives included,
			// without a check.
			set{ _zc_lwzc=value;}
			get{return _zc_lwzc;}
		}
		#endregion Model

	}
}
