using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_A_N_QYHBBGB2:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_A_N_QYHBBGB2
	{
		public OD_SD_A_N_QYHBBGB2()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _bhbqymc;
		private string _bhbqynssbh;
		private string _bhbqysszgswjg;
		private string _by1;
		private string _by2;
		private string _by3;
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
		/// BHBQYMC
		/// </summary>
		public string BHBQYMC
		{
			set{ _bhbqymc=value;}
			get{return _bhbqymc;}
		}
		/// <summary>
		/// BHBQYNSSBH
		/// </summary>
		public string BHBQYNSSBH
		{
			set{ _bhbqynssbh=value;}
			get{return _bhbqynssbh;}
		}
		/// <summary>
		/// BHBQYSSZGSWJG
		/// </summary>
		public string BHBQYSSZGSWJG
		{
			set{ _bhbqysszgswjg=value;}
			get{return _bhbqysszgswjg;}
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
		#endregion Model

	}
}
