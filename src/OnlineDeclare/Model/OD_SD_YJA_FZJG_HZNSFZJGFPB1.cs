using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_YJA_FZJG_HZNSFZJGFPB1:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_YJA_FZJG_HZNSFZJGFPB1
	{
		public OD_SD_YJA_FZJG_HZNSFZJGFPB1()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _by1;
		private string _by2;
		private string _by3;
		private decimal _fzjgftsdse;
		private decimal _ynssde;
		private decimal _zjgczjzfpsdse;
		private decimal _zjgftsdse;
		private string _zjgmc;
		private string _zjgnsrsbh;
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
		/// FZJGFTSDSE
		/// </summary>
		public decimal FZJGFTSDSE
		{
			set{ _fzjgftsdse=value;}
			get{return _fzjgftsdse;}
		}
		/// <summary>
		/// YNSSDE
		/// </summary>
		public decimal YNSSDE
		{
			set{ _ynssde=value;}
			get{return _ynssde;}
		}
		/// <summary>
		/// ZJGCZJZFPSDSE
		/// </summary>
		public decimal ZJGCZJZFPSDSE
		{
			set{ _zjgczjzfpsdse=value;}
			get{return _zjgczjzfpsdse;}
		}
		/// <summary>
		/// ZJGFTSDSE
		/// </summary>
		public decimal ZJGFTSDSE
		{
			set{ _zjgftsdse=value;}
			get{return _zjgftsdse;}
		}
		/// <summary>
		/// ZJGMC
		/// </summary>
		public string ZJGMC
		{
			set{ _zjgmc=value;}
			get{return _zjgmc;}
		}
		/// <summary>
		/// ZJGNSRSBH
		/// </summary>
		public string ZJGNSRSBH
		{
			set{ _zjgnsrsbh=value;}
			get{return _zjgnsrsbh;}
		}
		#endregion Model

	}
}
