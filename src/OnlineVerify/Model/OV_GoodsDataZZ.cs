using System;
namespace Pelbevio.eTax.OnlineVerify.Model
{
	/// <summary>
	/// 增值税发票货物明细
	/// </summary>
	[Serializable]
	public class OV_GoodsDataZZ
	{
		public OV_GoodsDataZZ()
		{}
		#region Model
		private int _number;
		private string _sy;
		private string _goodsno;
		private string _wpmc;
		private string _wpdw;
		private string _wpsl;
		/// <summary>
		/// Number
		/// </summary>
		public int Number
		{
			set{ _number=value;}
			get{return _number;}
		}
		/// <summary>
		/// SY
		/// </summary>
		public string SY
		{
			set{ _sy=value;}
			get{return _sy;}
		}
		/// <summary>
		/// GoodsNo
		/// </summary>
		public string GoodsNo
		{
			set{ _goodsno=value;}
			get{return _goodsno;}
		}
		/// <summary>
		/// WPMC
		/// </summary>
		public string WPMC
		{
			set{ _wpmc=value;}
			get{return _wpmc;}
		}
		/// <summary>
		/// WPDW
		/// </summary>
		public string WPDW
		{
			set{ _wpdw=value;}
			get{return _wpdw;}
		}
		/// <summary>
		/// WPSL
		/// </summary>
		public string WPSL
		{
			set{ _wpsl=value;}
			get{return _wpsl;}
		}
		#endregion Model

	}
}
