/*
 * Serializable record for one form row, keyed by the BXH and LC integers, holding two text fields,
 * three nullable amounts and the strings BY1 to BY4; each property just stores and returns its
 * backing field, with no checks or derived values.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_A_N_GQSGBGB3:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_A_N_GQSGBGB3
	{
		public OD_SD_A_N_GQSGBGB3()
		{}
		#region Model
		/// <summary>
		/// Plain ints, so an unset BXH or LC reads as 0.
		/// </summary>
		private int _bxh;
		private int  _lc;
		private string _gqzrfnssbh;
		private string _xmmc;
		/// <summary>
		/// The initial and final values and YJSJC are stored separately; the gain or loss
		/// is not recomputed from the two values here.
		/// </summary>
		private decimal? _gyjz;
		private decimal? _zmjz;
		private decimal? _yjsjc;
		private string _by1;
		private string _by2;
		private string _by3;
		private string _by4;
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		public int LC
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		public string GQZRFNSSBH
		{
			set{ _gqzrfnssbh=value;}
			get{return _gqzrfnssbh;}
		}
		public string XMMC
		{
			set{ _xmmc=value;}
			get{return _xmmc;}
		}
		/// <summary>
		/// Nullable, unlike GYJZ in OD_SD_A_N_GQSGBGB4, so an unfilled amount stays null rather
		/// than 0 and callers must handle null before arithmetic.
		/// </summary>
		public decimal? GYJZ
		{
			set{ _gyjz=value;}
			get{return _gyjz;}
		}
		public decimal? ZMJZ
		{
			set{ _zmjz=value;}
			get{return _zmjz;}
		}
		public decimal? YJSJC
		{
			set{ _yjsjc=value;}
			get{return _yjsjc;}
		}
		public string BY1
		{
			set{ _by1=value;}
			get{return _by1;}
		}
		public string BY2
		{
			set{ _by2=value;}
			get{return _by2;}
		}
		public string BY3
		{
			set{ _by3=value;}
			get{return _by3;}
		}
		public string BY4
		{
			set{ _by4=value;}
			get{return _by4;}
		}

		#endregion Model

	}
}
