/*
 * Serializable row object that holds three strings, Code, LYMC and MC, behind plain get and set
 * properties with no checks or logic.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_A_YJFb2Hydm:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_A_YJFb2Hydm
	{
		public OD_SD_A_YJFb2Hydm()
		{}
		#region Model
		/// <summary>
		/// Each field starts as null, and the setters store null or empty strings unchanged.
		/// </summary>
		private string _code;
		private string _lymc;
		private string _mc;
		/// <summary>
		/// CODE
		/// </summary>
		public string Code
		{
			set{ _code=value;}
			get{return _code;}
		}
		/// <summary>
		/// LYMC
		/// </summary>
		public string LYMC
		{
			set{ _lymc=value;}
			get{return _lymc;}
		}
		/// <summary>
		/// MC
		/// </summary>
		public string MC
		{
			set{ _mc=value;}
			get{return _mc;}
		}
		#endregion Model

	}
}
