using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_YJ_FB1Bzs:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_YJ_FB1Bzs
	{
		public OD_SD_YJ_FB1Bzs()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _bqje;
		private string _jmcode;
		private string _jmname;
		private decimal _ljje;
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
		/// BQJE
		/// </summary>
		public decimal BQJE
		{
			set{ _bqje=value;}
			get{return _bqje;}
		}
		/// <summary>
		/// JMCODE
		/// </summary>
		public string JmCode
		{
			set{ _jmcode=value;}
			get{return _jmcode;}
		}
		/// <summary>
		/// JMNAME
		/// </summary>
		public string JmName
		{
			set{ _jmname=value;}
			get{return _jmname;}
		}
		/// <summary>
		/// LJJE
		/// </summary>
		public decimal LJJE
		{
			set{ _ljje=value;}
			get{return _ljje;}
		}
		#endregion Model

	}
}
