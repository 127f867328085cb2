using System;
namespace Pelbevio.eTax.OnlineVerify.Model
{
	/// <summary>
	/// 按纳税人统计的发票数量和金额
	/// </summary>
	[Serializable]
	public partial class OV_TW_StatcModel
	{
		public OV_TW_StatcModel()
		{}
		#region Model
		private string _strnsr;
		private int _total;
		private string _strsumj;
		private string _strsums;
		/// <summary>
		/// StrNSR
		/// </summary>
		public string StrNSR
		{
			set{ _strnsr=value;}
			get{return _strnsr;}
		}
		/// <summary>
		/// Total
		/// </summary>
		public int Total
		{
			set{ _total=value;}
			get{return _total;}
		}
		/// <summary>
		/// StrSUMJ
		/// </summary>
		public string StrSUMJ
		{
			set{ _strsumj=value;}
			get{return _strsumj;}
		}
		/// <summary>
		/// StrSUMS
		/// </summary>
		public string StrSUMS
		{
			set{ _strsums=value;}
			get{return _strsums;}
		}
		#endregion Model

	}
}
