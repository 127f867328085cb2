using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_ZZXGM_YBSB_Fjsfb:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_ZZXGM_YBSB_Fjsfb
	{
		public OD_ZZXGM_YBSB_Fjsfb()
		{}
		#region Model
		private int _bxh;
		private string _bqybtsfe;
		private string _bqyjsfe;
		private string _bqynsfe;
		private string _by1;
		private string _by2;
		private string _by3;
		private string _by4;
		private string _by5;
		private decimal _hj;
		private string _jme;
		private string _jmxzmc;
		private decimal _mdse;
		private decimal _sl;
		private decimal _xgmzzs1;
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// BQYBTSFE
		/// </summary>
		public string BQYBTSFE
		{
			set{ _bqybtsfe=value;}
			get{return _bqybtsfe;}
		}
		/// <summary>
		/// BQYJSFE
		/// </summary>
		public string BQYJSFE
		{
			set{ _bqyjsfe=value;}
			get{return _bqyjsfe;}
		}
		/// <summary>
		/// BQYNSFE
		/// </summary>
		public string BQYNSFE
		{
			set{ _bqynsfe=value;}
			get{return _bqynsfe;}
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
		/// BY2
		/// </summary>
		public string BY2
		{
			set{ _by2=value;}
			get{return _by2;}
		}
		/// <summary>
		/// BY3
		/// </summary>
		public string BY3
		{
			set{ _by3=value;}
			get{return _by3;}
		}
		/// <summary>
		/// BY4
		/// </summary>
		public string BY4
		{
			set{ _by4=value;}
			get{return _by4;}
		}
		/// <summary>
		/// BY5
		/// </summary>
		public string BY5
		{
			set{ _by5=value;}
			get{return _by5;}
		}
		/// <summary>
		/// HJ
		/// </summary>
		public decimal HJ
		{
			set{ _hj=value;}
			get{return _hj;}
		}
		/// <summary>
		/// JME
		/// </summary>
		public string JME
		{
			set{ _jme=value;}
			get{return _jme;}
		}
		/// <summary>
		/// JMXZMC
		/// </summary>
		public string JMXZMC
		{
			set{ _jmxzmc=value;}
			get{return _jmxzmc;}
		}
		/// <summary>
		/// MDSE
		/// </summary>
		public decimal MDSE
		{
			set{ _mdse=value;}
			get{return _mdse;}
		}
		/// <summary>
		/// SL
		/// </summary>
		public decimal SL
		{
			set{ _sl=value;}
			get{return _sl;}
		}
		/// <summary>
		/// XGMZZS1
		/// </summary>
		public decimal XGMZZS1
		{
			set{ _xgmzzs1=value;}
			get{return _xgmzzs1;}
		}
		#endregion Model

	}
}
