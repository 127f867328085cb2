using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_CW_XQY_Lrb_XML:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_CW_XQY_Lrb_XML
	{
		public OD_CW_XQY_Lrb_XML()
		{}
		#region Model
		private int _bxh;
		private string _bnljje;
		private string _byje;
		private string _ewbhxh;
		private string _hmc;
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// BNLJJE
		/// </summary>
		public string bnljje
		{
			set{ _bnljje=value;}
			get{return _bnljje;}
		}
		/// <summary>
		/// BYJE
		/// </summary>
		public string byje
		{
			set{ _byje=value;}
			get{return _byje;}
		}
		/// <summary>
		/// EWBHXH
		/// </summary>
		public string ewbhxh
		{
			set{ _ewbhxh=value;}
			get{return _ewbhxh;}
		}
		/// <summary>
		/// HMC
		/// </summary>
		public string hmc
		{
			set{ _hmc=value;}
			get{return _hmc;}
		}
		#endregion Model

	}
}
