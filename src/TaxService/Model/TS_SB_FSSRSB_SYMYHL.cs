using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_SB_FSSRSB_SYMYHL:实体类
	/// </summary>
	[Serializable]
	public class TS_SB_FSSRSB_SYMYHL
	{
		public TS_SB_FSSRSB_SYMYHL()
		{}
		#region Model
		private string _hl;
		private string _lrrdm;
		private string _lrrq;
		private string _rq;
		private string _uuid;
		private string _yf;
		/// <summary>
		/// hl
		/// </summary>
		public string hl
		{
			set{ _hl=value;}
			get{return _hl;}
		}
		/// <summary>
		/// lrrdm
		/// </summary>
		public string lrrdm
		{
			set{ _lrrdm=value;}
			get{return _lrrdm;}
		}
		/// <summary>
		/// lrrq
		/// </summary>
		public string lrrq
		{
			set{ _lrrq=value;}
			get{return _lrrq;}
		}
		/// <summary>
		/// rq
		/// </summary>
		public string rq
		{
			set{ _rq=value;}
			get{return _rq;}
		}
		/// <summary>
		/// uuid
		/// </summary>
		public string uuid
		{
			set{ _uuid=value;}
			get{return _uuid;}
		}
		/// <summary>
		/// yf
		/// </summary>
		public string yf
		{
			set{ _yf=value;}
			get{return _yf;}
		}
		#endregion Model
	}
}
