/*
 * Holds an integer BXH and two strings, JZ and NF, in a serializable record with no checks.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_BB_ZZSYB_SWDKWCBDCJXSEQC:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_BB_ZZSYB_SWDKWCBDCJXSEQC
	{
		public OD_BB_ZZSYB_SWDKWCBDCJXSEQC()
		{}
		#region Model
		private int _bxh;
		private string _jz;
		/// <summary>
		/// NF is held as text rather than as a number, so it is kept exactly as given, in whatever
		/// format it arrives.
		/// </summary>
		private string _nf;
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// JZ
		/// </summary>
		public string JZ
		{
			set{ _jz=value;}
			get{return _jz;}
		}
		/// <summary>
		/// NF
		/// </summary>
		public string NF
		{
			set{ _nf=value;}
			get{return _nf;}
		}
		#endregion Model

	}
}
