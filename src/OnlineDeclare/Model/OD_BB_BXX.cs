using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_BB_BXX:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_BB_BXX
	{
		public OD_BB_BXX()
		{}
		#region Model
		private int _bxh;
		private int _bdh;
		private string _bjc;
		private string _bmc;
		private string _bsm;
		private int _ismust;
		private int _orderno;
		private string _sz;
		private int _szlb;
		private int _uiszdm;
		private string _xmlpath;
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// BDH
		/// </summary>
		public int BDH
		{
			set{ _bdh=value;}
			get{return _bdh;}
		}
		/// <summary>
		/// 报表代码（即表单号 BDH）
		/// </summary>
		public int BBDM
		{
			get{return _bdh;}
		}
		/// <summary>
		/// BJC
		/// </summary>
		public string BJC
		{
			set{ _bjc=value;}
			get{return _bjc;}
		}
		/// <summary>
		/// BMC
		/// </summary>
		public string BMC
		{
			set{ _bmc=value;}
			get{return _bmc;}
		}
		/// <summary>
		/// BSM
		/// </summary>
		public string BSM
		{
			set{ _bsm=value;}
			get{return _bsm;}
		}
		/// <summary>
		/// ISMUST
		/// </summary>
		public int IsMust
		{
			set{ _ismust=value;}
			get{return _ismust;}
		}
		/// <summary>
		/// ORDERNO
		/// </summary>
		public int OrderNo
		{
			set{ _orderno=value;}
			get{return _orderno;}
		}
		/// <summary>
		/// SZ
		/// </summary>
		public string SZ
		{
			set{ _sz=value;}
			get{return _sz;}
		}
		/// <summary>
		/// SZLB
		/// </summary>
		public int SZLB
		{
			set{ _szlb=value;}
			get{return _szlb;}
		}
		/// <summary>
		/// UISZDM
		/// </summary>
		public int UISZDM
		{
			set{ _uiszdm=value;}
			get{return _uiszdm;}
		}
		/// <summary>
		/// XMLPATH
		/// </summary>
		public string XmlPath
		{
			set{ _xmlpath=value;}
			get{return _xmlpath;}
		}
		#endregion Model

	}
}
