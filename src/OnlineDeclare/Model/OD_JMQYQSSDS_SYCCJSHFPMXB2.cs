using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_JMQYQSSDS_SYCCJSHFPMXB2:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_JMQYQSSDS_SYCCJSHFPMXB2
	{
		public OD_JMQYQSSDS_SYCCJSHFPMXB2()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _by1;
		private decimal _cyqsqyqyxcgbl;
		private decimal _fpdccje;
		private string _gdmc;
		private decimal _qzqrwgxje;
		private decimal _tze;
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
		/// BY1
		/// </summary>
		public string BY1
		{
			set{ _by1=value;}
			get{return _by1;}
		}
		/// <summary>
		/// CYQSQYQYXCGBL
		/// </summary>
		public decimal CYQSQYQYXCGBL
		{
			set{ _cyqsqyqyxcgbl=value;}
			get{return _cyqsqyqyxcgbl;}
		}
		/// <summary>
		/// FPDCCJE
		/// </summary>
		public decimal FPDCCJE
		{
			set{ _fpdccje=value;}
			get{return _fpdccje;}
		}
		/// <summary>
		/// GDMC
		/// </summary>
		public string GDMC
		{
			set{ _gdmc=value;}
			get{return _gdmc;}
		}
		/// <summary>
		/// QZQRWGXJE
		/// </summary>
		public decimal QZQRWGXJE
		{
			set{ _qzqrwgxje=value;}
			get{return _qzqrwgxje;}
		}
		/// <summary>
		/// TZE
		/// </summary>
		public decimal TZE
		{
			set{ _tze=value;}
			get{return _tze;}
		}
		#endregion Model

	}
}
