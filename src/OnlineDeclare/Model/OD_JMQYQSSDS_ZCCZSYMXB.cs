using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_JMQYQSSDS_ZCCZSYMXB:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_JMQYQSSDS_ZCCZSYMXB
	{
		public OD_JMQYQSSDS_ZCCZSYMXB()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _by1;
		private decimal _jsjc;
		private decimal _kbxjzhjyjg;
		private string _tbsj2;
		private decimal _zcczsy;
		private decimal _zmjz;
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
		/// JSJC
		/// </summary>
		public decimal JSJC
		{
			set{ _jsjc=value;}
			get{return _jsjc;}
		}
		/// <summary>
		/// KBXJZHJYJG
		/// </summary>
		public decimal KBXJZHJYJG
		{
			set{ _kbxjzhjyjg=value;}
			get{return _kbxjzhjyjg;}
		}
		/// <summary>
		/// TBSJ2
		/// </summary>
		public string TBSJ2
		{
			set{ _tbsj2=value;}
			get{return _tbsj2;}
		}
		/// <summary>
		/// ZCCZSY
		/// </summary>
		public decimal ZCCZSY
		{
			set{ _zcczsy=value;}
			get{return _zcczsy;}
		}
		/// <summary>
		/// ZMJZ
		/// </summary>
		public decimal ZMJZ
		{
			set{ _zmjz=value;}
			get{return _zmjz;}
		}
		#endregion Model

	}
}
