using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_HBS_10121021:实体类
	/// </summary>
	[Serializable]
	public class TaxSourceRecord
	{
		public TaxSourceRecord()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _pwxkzbh;
		private string _scjycsdz;
		private string _xkzyxqxq;
		private string _xkzyxqxz;
		private string _pfkdl;
		private string _sybh;
		private string _syyxqxq;
		private string _syyxqxz;
		private string _pfkbh;
		private string _pfkmc;
		private string _xzqh;
		private string _jdxz;
		private string _pfkwz;
		private decimal _jd;
		private string _jd_mc;
		private decimal _wd;
		private string _wd_mc;
		private string _pffs;
		private string _psqx;
		private string _xkzgkyq;
		private string _dqwrwpfklb;
		private string _hjbhzgbm;
		private string _zgswj;
		private string _yl1;
		private string _yl2;
		private string _yl3;
		private string _czfs;
		private string _hbsjcxxuuid;
		private string _syuuid;
		private string _wbjhpfkuuid;
		private string _pfkwybm;
		private string _xkzfbwybm;
		private string _sbbz;
		private string _yxbz;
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
		/// PWXKZBH
		/// </summary>
		public string PWXKZBH
		{
			set{ _pwxkzbh=value;}
			get{return _pwxkzbh;}
		}
		/// <summary>
		/// SCJYCSDZ
		/// </summary>
		public string SCJYCSDZ
		{
			set{ _scjycsdz=value;}
			get{return _scjycsdz;}
		}
		/// <summary>
		/// XKZYXQXQ
		/// </summary>
		public string XKZYXQXQ
		{
			set{ _xkzyxqxq=value;}
			get{return _xkzyxqxq;}
		}
		/// <summary>
		/// XKZYXQXZ
		/// </summary>
		public string XKZYXQXZ
		{
			set{ _xkzyxqxz=value;}
			get{return _xkzyxqxz;}
		}
		/// <summary>
		/// PFKDL
		/// </summary>
		public string PFKDL
		{
			set{ _pfkdl=value;}
			get{return _pfkdl;}
		}
		/// <summary>
		/// SYBH
		/// </summary>
		public string SYBH
		{
			set{ _sybh=value;}
			get{return _sybh;}
		}
		/// <summary>
		/// SYYXQXQ
		/// </summary>
		public string SYYXQXQ
		{
			set{ _syyxqxq=value;}
			get{return _syyxqxq;}
		}
		/// <summary>
		/// SYYXQXZ
		/// </summary>
		public string SYYXQXZ
		{
			set{ _syyxqxz=value;}
			get{return _syyxqxz;}
		}
		/// <summary>
		/// PFKBH
		/// </summary>
		public string PFKBH
		{
			set{ _pfkbh=value;}
			get{return _pfkbh;}
		}
		/// <summary>
		/// PFKMC
		/// </summary>
		public string PFKMC
		{
			set{ _pfkmc=value;}
			get{return _pfkmc;}
		}
		/// <summary>
		/// XZQH
		/// </summary>
		public string XZQH
		{
			set{ _xzqh=value;}
			get{return _xzqh;}
		}
		/// <summary>
		/// JDXZ
		/// </summary>
		public string JDXZ
		{
			set{ _jdxz=value;}
			get{return _jdxz;}
		}
		/// <summary>
		/// PFKWZ
		/// </summary>
		public string PFKWZ
		{
			set{ _pfkwz=value;}
			get{return _pfkwz;}
		}
		/// <summary>
		/// JD
		/// </summary>
		public decimal JD
		{
			set{ _jd=value;}
			get{return _jd;}
		}
		/// <summary>
		/// JD_MC
		/// </summary>
		public string JD_MC
		{
			set{ _jd_mc=value;}
			get{return _jd_mc;}
		}
		/// <summary>
		/// WD
		/// </summary>
		public decimal WD
		{
			set{ _wd=value;}
			get{return _wd;}
		}
		/// <summary>
		/// WD_MC
		/// </summary>
		public string WD_MC
		{
			set{ _wd_mc=value;}
			get{return _wd_mc;}
		}
		/// <summary>
		/// PFFS
		/// </summary>
		public string PFFS
		{
			set{ _pffs=value;}
			get{return _pffs;}
		}
		/// <summary>
		/// PSQX
		/// </summary>
		public string PSQX
		{
			set{ _psqx=value;}
			get{return _psqx;}
		}
		/// <summary>
		/// XKZGKYQ
		/// </summary>
		public string XKZGKYQ
		{
			set{ _xkzgkyq=value;}
			get{return _xkzgkyq;}
		}
		/// <summary>
		/// DQWRWPFKLB
		/// </summary>
		public string DQWRWPFKLB
		{
			set{ _dqwrwpfklb=value;}
			get{return _dqwrwpfklb;}
		}
		/// <summary>
		/// HJBHZGBM
		/// </summary>
		public string HJBHZGBM
		{
			set{ _hjbhzgbm=value;}
			get{return _hjbhzgbm;}
		}
		/// <summary>
		/// ZGSWJ
		/// </summary>
		public string ZGSWJ
		{
			set{ _zgswj=value;}
			get{return _zgswj;}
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
		/// YL3
		/// </summary>
		public string YL3
		{
			set{ _yl3=value;}
			get{return _yl3;}
		}
		/// <summary>
		/// CZFS
		/// </summary>
		public string czfs
		{
			set{ _czfs=value;}
			get{return _czfs;}
		}
		/// <summary>
		/// HBSJCXXUUID
		/// </summary>
		public string hbsjcxxuuid
		{
			set{ _hbsjcxxuuid=value;}
			get{return _hbsjcxxuuid;}
		}
		/// <summary>
		/// SYUUID
		/// </summary>
		public string syuuid
		{
			set{ _syuuid=value;}
			get{return _syuuid;}
		}
		/// <summary>
		/// WBJHPFKUUID
		/// </summary>
		public string wbjhpfkuuid
		{
			set{ _wbjhpfkuuid=value;}
			get{return _wbjhpfkuuid;}
		}
		/// <summary>
		/// PFKWYBM
		/// </summary>
		public string pfkwybm
		{
			set{ _pfkwybm=value;}
			get{return _pfkwybm;}
		}
		/// <summary>
		/// XKZFBWYBM
		/// </summary>
		public string xkzfbwybm
		{
			set{ _xkzfbwybm=value;}
			get{return _xkzfbwybm;}
		}
		/// <summary>
		/// SBBZ
		/// </summary>
		public string sbbz
		{
			set{ _sbbz=value;}
			get{return _sbbz;}
		}
		/// <summary>
		/// YXBZ
		/// </summary>
		public string yxbz
		{
			set{ _yxbz=value;}
			get{return _yxbz;}
		}
		#endregion Model
	}
}
