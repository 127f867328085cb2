using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_HBS_10121024:实体类
	/// </summary>
	[Serializable]
	public class TS_HBS_10121024
	{
		public TS_HBS_10121024()
		{}
		#region Model
		private string _bh;
		private int _bxh;
		private string _bzxz_yj;
		private string _bzxz_zy;
		private string _gnqlx;
		private int _lc;
		private string _sfzycs;
		private string _yl1;
		private string _yl2;
		private string _zslb;
		private string _zsymc;
		private string _zsysybh;
		private string _zsywz;
		private string _zxbz;
		/// <summary>
		/// BH
		/// </summary>
		public string BH
		{
			set{ _bh=value;}
			get{return _bh;}
		}
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// BZXZ_YJ
		/// </summary>
		public string BZXZ_YJ
		{
			set{ _bzxz_yj=value;}
			get{return _bzxz_yj;}
		}
		/// <summary>
		/// BZXZ_ZY
		/// </summary>
		public string BZXZ_ZY
		{
			set{ _bzxz_zy=value;}
			get{return _bzxz_zy;}
		}
		/// <summary>
		/// GNQLX
		/// </summary>
		public string GNQLX
		{
			set{ _gnqlx=value;}
			get{return _gnqlx;}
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
		/// SFZYCS
		/// </summary>
		public string SFZYCS
		{
			set{ _sfzycs=value;}
			get{return _sfzycs;}
		}
		/// <summary>
		/// YL1
		/// </summary>
		public string YL1
		{
			set{ _yl1=value;}
			get{return _yl1;}
		}
		/// <summary>
		/// YL2
		/// </summary>
		public string YL2
		{
			set{ _yl2=value;}
			get{return _yl2;}
		}
		/// <summary>
		/// ZSLB
		/// </summary>
		public string ZSLB
		{
			set{ _zslb=value;}
			get{return _zslb;}
		}
		/// <summary>
		/// ZSYMC
		/// </summary>
		public string ZSYMC
		{
			set{ _zsymc=value;}
			get{return _zsymc;}
		}
		/// <summary>
		/// ZSYSYBH
		/// </summary>
		public string ZSYSYBH
		{
			set{ _zsysybh=value;}
			get{return _zsysybh;}
		}
		/// <summary>
		/// ZSYWZ
		/// </summary>
		public string ZSYWZ
		{
			set{ _zsywz=value;}
			get{return _zsywz;}
		}
		/// <summary>
		/// ZXBZ
		/// </summary>
		public string ZXBZ
		{
			set{ _zxbz=value;}
			get{return _zxbz;}
		}
		#endregion Model
	}
}
