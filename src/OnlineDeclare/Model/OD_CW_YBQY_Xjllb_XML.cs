using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_CW_YBQY_Xjllb_XML:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_CW_YBQY_Xjllb_XML
	{
		/// <summary>
		/// Cash flow row record. Three of the amount strings start as "0", and the rest start as
		/// null.
		/// </summary>
		public OD_CW_YBQY_Xjllb_XML()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _ewbhxh;
		private string _hmc;
		/// <summary>
		/// The amounts are stored as strings, not numbers, so any parsing falls to the caller. A
		/// new row yields "0" here, but the setters still accept null or non-numeric text.
		/// </summary>
		private string _bnljje="0";
		private string _byje="0";
		private string _sqje1="0";
		/// <summary>
		/// _bqje has no initializer, unlike the three amounts above it, so bqje
		/// starts as null rather than "0".
		/// </summary>
		private string _bqje="0";
		/// <summary>
		/// 表序号
		///默认值: 
		///0
		///</summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// 行次
		///</summary>
		public int LC
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		/// <summary>
		/// 二维表行序号
		///</summary>
		public string ewbhxh
		{
			set{ _ewbhxh=value;}
			get{return _ewbhxh;}
		}
		/// <summary>
		/// 行名称
		///</summary>
		public string hmc
		{
			set{ _hmc=value;}
			get{return _hmc;}
		}
		/// <summary>
		/// 本年累计金额
		///默认值: '0'
		///</summary>
		public string bnljje
		{
			set{ _bnljje=value;}
			get{return _bnljje;}
		}
		/// <summary>
		/// 本月金额
		///默认值: '0'
		///</summary>
		public string byje
		{
			set{ _byje=value;}
			get{return _byje;}
		}
		/// <summary>
		/// 本期金额
		///</summary>
		public string bqje
		{
			set{ _bqje=value;}
			get{return _bqje;}
		}
		/// <summary>
		/// 上期金额1
		///默认值: '0'
		///</summary>
		public string sqje1
		{
			set{ _sqje1=value;}
			get{return _sqje1;}
		}
		#endregion Model

	}
}
