/*
 * Holds one row of values as a serializable object whose public properties read and write private
 * fields with no checks or conversion.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_FQ_CLJJSBB:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_FQ_CLJJSBB
	{
		public OD_FQ_CLJJSBB()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _cpzl1;
		private string _cpzl2;
		private string _cpzl3;
		private string _cpzl4;
		private string _cpzl5;
		/// <summary>
		/// HJ is a string set on its own; nothing here derives it from CPZL1 to CPZL5, so keeping
		/// it consistent is left to callers.
		/// </summary>
		private string _hj;
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		public int LC
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		public string CPZL1
		{
			set{ _cpzl1=value;}
			get{return _cpzl1;}
		}
		public string CPZL2
		{
			set{ _cpzl2=value;}
			get{return _cpzl2;}
		}
		public string CPZL3
		{
			set{ _cpzl3=value;}
			get{return _cpzl3;}
		}
		public string CPZL4
		{
			set{ _cpzl4=value;}
			get{return _cpzl4;}
		}
		public string CPZL5
		{
			set{ _cpzl5=value;}
			get{return _cpzl5;}
		}
		public string HJ
		{
			set{ _hj=value;}
			get{return _hj;}
		}

		#endregion Model

	}
}
