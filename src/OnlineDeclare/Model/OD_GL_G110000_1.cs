/*
 * A serializable row record that holds plain fields behind get/set properties with no logic. A
 * caller fills it through the setters and reads it back, and no property depends on or checks
 * another.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_GL_G110000_1:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_GL_G110000_1
	{
		/// <summary>
		/// Sets nothing, so BXH, LC and every decimal amount start at 0, and the strings and dates
		/// start at null.
		/// </summary>
		public OD_GL_G110000_1()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _bndsjfscbzebz;
		/// <summary>
		/// Decimal is not nullable here, so an unset amount reads as 0 just like a real zero. Each
		/// such amount sits beside a string field with the same stem ending in BZ, and nothing
		/// keeps the pair in step.
		/// </summary>
		private decimal _bndsjfscbzeje;
		private string _bndsjsyzebz;
		private decimal _bndsjsyzeje;
		private string _bndyqsyzebz;
		private decimal _bndyqsyzeje;
		private string _cbftxymc;
		/// <summary>
		/// The three dates are nullable, so an empty date stays null. The class accepts XYQXQSRQ
		/// and XYQXJZRQ in either order.
		/// </summary>
		private DateTime? _qdrq;
		private DateTime? _xyqxjzrq;
		private DateTime? _xyqxqsrq;
		private string _xysjnr;
		private string _xyxh;
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			// The setters store whatever they are given, with no range or null check.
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
		/// BNDSJFSCBZEBZ
		/// </summary>
		public string BNDSJFSCBZEBZ
		{
			set{ _bndsjfscbzebz=value;}
			get{return _bndsjfscbzebz;}
		}
		/// <summary>
		/// BNDSJFSCBZEJE
		/// </summary>
		public decimal BNDSJFSCBZEJE
		{
			set{ _bndsjfscbzeje=value;}
			get{return _bndsjfscbzeje;}
		}
		/// <summary>
		/// BNDSJSYZEBZ
		/// </summary>
		public string BNDSJSYZEBZ
		{
			set{ _bndsjsyzebz=value;}
			get{return _bndsjsyzebz;}
		}
		/// <summary>
		/// BNDSJSYZEJE
		/// </summary>
		public decimal BNDSJSYZEJE
		{
			set{ _bndsjsyzeje=value;}
			get{return _bndsjsyzeje;}
		}
		/// <summary>
		/// BNDYQSYZEBZ
		/// </summary>
		public string BNDYQSYZEBZ
		{
			set{ _bndyqsyzebz=value;}
			get{return _bndyqsyzebz;}
		}
		/// <summary>
		/// BNDYQSYZEJE
		/// </summary>
		public decimal BNDYQSYZEJE
		{
			set{ _bndyqsyzeje=value;}
			get{return _bndyqsyzeje;}
		}
		/// <summary>
		/// CBFTXYMC
		/// </summary>
		public string CBFTXYMC
		{
			set{ _cbftxymc=value;}
			get{return _cbftxymc;}
		}
		/// <summary>
		/// QDRQ
		/// </summary>
		public DateTime? QDRQ
		{
			set{ _qdrq=value;}
			get{return _qdrq;}
		}
		/// <summary>
		/// XYQXJZRQ
		/// </summary>
		public DateTime? XYQXJZRQ
		{
			set{ _xyqxjzrq=value;}
			get{return _xyqxjzrq;}
		}
		/// <summary>
		/// XYQXQSRQ
		/// </summary>
		public DateTime? XYQXQSRQ
		{
			set{ _xyqxqsrq=value;}
			get{return _xyqxqsrq;}
		}
		/// <summary>
		/// XYSJNR
		/// </summary>
		public string XYSJNR
		{
			set{ _xysjnr=value;}
			get{return _xysjnr;}
		}
		/// <summary>
		/// XYXH
		/// </summary>
		public string XYXH
		{
			set{ _xyxh=value;}
			get{return _xyxh;}
		}
		#endregion Model

	}
}
