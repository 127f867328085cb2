using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_CW_XQY_Zcfzb_XML:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_CW_XQY_Zcfzb_XML
	{
		public OD_CW_XQY_Zcfzb_XML()
		{}
		#region Model
		private int _bxh;
		private string _ewbhxh;
		private string _ncyeqy;
		private string _ncyezc;
		private string _qmyeqy;
		private string _qmyezc;
		private string _qyxmmc;
		private string _zcxmmc;
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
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
		/// NCYEQY
		/// </summary>
		public string ncyeQy
		{
			set{ _ncyeqy=value;}
			get{return _ncyeqy;}
		}
		/// <summary>
		/// NCYEZC
		/// </summary>
		public string ncyeZc
		{
			set{ _ncyezc=value;}
			get{return _ncyezc;}
		}
		/// <summary>
		/// QMYEQY
		/// </summary>
		public string qmyeQy
		{
			set{ _qmyeqy=value;}
			get{return _qmyeqy;}
		}
		/// <summary>
		/// QMYEZC
		/// </summary>
		public string qmyeZc
		{
			set{ _qmyezc=value;}
			get{return _qmyezc;}
		}
		/// <summary>
		/// QYXMMC
		/// </summary>
		public string qyxmmc
		{
			set{ _qyxmmc=value;}
			get{return _qyxmmc;}
		}
		/// <summary>
		/// ZCXMMC
		/// </summary>
		public string zcxmmc
		{
			set{ _zcxmmc=value;}
			get{return _zcxmmc;}
		}
		#endregion Model

	}
}
