using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_ZZ_FLZL5:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_ZZ_FLZL5
	{
		public OD_ZZ_FLZL5()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _dkdjpzbh;
		private string _dkdjxm;
		private string _kjrmc;
		private string _kjrnsrsbh;
		private decimal _se;
		private string _zsjgmc;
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
		/// DKDJPZBH
		/// </summary>
		public string DKDJPZBH
		{
			set{ _dkdjpzbh=value;}
			get{return _dkdjpzbh;}
		}
		/// <summary>
		/// DKDJXM
		/// </summary>
		public string DKDJXM
		{
			set{ _dkdjxm=value;}
			get{return _dkdjxm;}
		}
		/// <summary>
		/// KJRMC
		/// </summary>
		public string KJRMC
		{
			set{ _kjrmc=value;}
			get{return _kjrmc;}
		}
		/// <summary>
		/// KJRNSRSBH
		/// </summary>
		public string KJRNSRSBH
		{
			set{ _kjrnsrsbh=value;}
			get{return _kjrnsrsbh;}
		}
		/// <summary>
		/// SE
		/// </summary>
		public decimal SE
		{
			set{ _se=value;}
			get{return _se;}
		}
		/// <summary>
		/// ZSJGMC
		/// </summary>
		public string ZSJGMC
		{
			set{ _zsjgmc=value;}
			get{return _zsjgmc;}
		}
		#endregion Model

	}
}
