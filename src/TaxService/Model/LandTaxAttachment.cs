using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// LandTaxAttachment:实体类
	/// </summary>
	[Serializable]
	public class LandTaxAttachment
	{
		public LandTaxAttachment()
		{}
		#region Model
		private string _swdlrmc;
		private string _slr;
		private string _slrq;
		private string _slswjg;
		/// <summary>
		/// swdlrmc
		/// </summary>
		public string swdlrmc
		{
			set{ _swdlrmc=value;}
			get{return _swdlrmc;}
		}
		/// <summary>
		/// slr
		/// </summary>
		public string slr
		{
			set{ _slr=value;}
			get{return _slr;}
		}
		/// <summary>
		/// slrq
		/// </summary>
		public string slrq
		{
			set{ _slrq=value;}
			get{return _slrq;}
		}
		/// <summary>
		/// slswjg
		/// </summary>
		public string slswjg
		{
			set{ _slswjg=value;}
			get{return _slswjg;}
		}
		#endregion Model
	}
}
