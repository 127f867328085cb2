/*
 * Holds one record of string values as lowercase get/set properties, each backed by a private
 * field with an underscore prefix. No setter validates, trims or converts its input, and the
 * constructor assigns nothing, so every property returns null until set. Five members have a
 * partner with a _dm suffix: jsfs, zqjszq, fkfs, xmswjg and xmxz. Each partner is a separate
 * field, and setting one never changes the other. [Serializable] lets formatters that honour it
 * copy the private fields, which ties any stored data to these field names.
 */
using System;

namespace Pelbevio.eTax.Dalneren.Model
{
	/// <summary>
    /// 返款企业项目登记
	/// </summary>
	[Serializable]
    public  class PaymentProjectRecord
	{
		#region Model
		/// <summary>
		/// Nothing here requires nsrsbh, djxh or bxh to be non-null, non-empty or distinct between
		/// instances. Two objects with equal values are still different references, and they are
		/// not equal under the default Equals because it is not overridden.
		/// </summary>
		private string _nsrsbh;
		private string _djxh;
		private string _nsrmc;
		private string _xmdm;
		private string _xmmc;
		private string _xmdz;
		/// <summary>
		/// Each name/nsrsbh pair, here and in sgdwmc/sgdwnsrsbh below, is two unrelated strings. A
		/// name can be set without the matching nsrsbh value, and the other way round.
		/// </summary>
		private string _jsdwmc;
		private string _jsdwnsrsbh;
		/// <summary>
		/// sgdwmc and sgdwnsrsbh also exist on PaymentProjectDetail. Values are not shared, so
		/// updating one object leaves the other as it was.
		/// </summary>
		private string _sgdwmc;
		private string _sgdwnsrsbh;
		private string _tdsyzffdw;
		private string _tdsyzbh;
		private string _ghxkzkfdw;
		private string _ghxkzbh;
		private string _xsxkzfzjg;
		private string _xsxkzbh;
		private string _jsydghxkzffdw;
		private string _jsydghxkzbh;
		private string _sgxkzffjg;
		private string _sgxkzbh;
		/// <summary>
		/// jzmj, zdmj, xmztze and the members that follow are strings, so any arithmetic or
		/// ordering needs explicit parsing first. Compared as text, "9" sorts after "10", because
		/// '9' is greater than '1' in the first character.
		/// </summary>
		private string _jzmj;
		private string _fwts;
		private string _xmztze;
		private string _ggzzj;
		private string _zdmj;
		private string _kgrq;
		private string _yjjgrq;
		private string _sjjgrq;
		private string _yjxsrq;
		private string _jsfs;
		private string _jsfs_dm;
		private string _zqjszq;
		private string _zqjszq_dm;
		private string _zftdzrj;
		private string _xzfzffy;
		private string _xdwgrzfy;
		private string _csjcssptf;
		private string _fkfs;
		private string _fkfs_dm;
		private string _zqjsje;
		private string _qtskfssm;
		private string _htydgdskrq;
		private string _htydgdskje;
		private string _rjl;
		/// <summary>
		/// zt and yxbz are plain strings with no allowed set of values enforced, so any text,
		/// including null or empty, can be stored.
		/// </summary>
		private string _zt;
		private string _xmswjg;
		private string _xmswjg_dm;
		private string _bxh;
		private string _yxbz;
		private string _xmxz;
		private string _xmxz_dm;

        public PaymentProjectRecord() { }

		public string nsrsbh
		{
			set{ _nsrsbh=value;}
            get { return _nsrsbh; }
		}
		public string djxh
		{
			set{ _djxh=value;}
            get { return _djxh; }
		}
		public string nsrmc
		{
			set{ _nsrmc=value;}
            get { return _nsrmc; }
		}
		public string xmdm
		{
			set{ _xmdm=value;}
            get { return _xmdm; }
		}
		public string xmmc
		{
			set{ _xmmc=value;}
            get { return _xmmc; }
		}
		public string xmdz
		{
			set{ _xmdz=value;}
            get { return _xmdz; }
		}
		public string jsdwmc
		{
			set{ _jsdwmc=value;}
            get { return _jsdwmc; }
		}
		public string jsdwnsrsbh
		{
			set{ _jsdwnsrsbh=value;}
            get { return _jsdwnsrsbh; }
		}
		public string sgdwmc
		{
			set{ _sgdwmc=value;}
            get { return _sgdwmc; }
		}
		public string sgdwnsrsbh
		{
			set{ _sgdwnsrsbh=value;}
            get { return _sgdwnsrsbh; }
		}
		public string tdsyzffdw
		{
			set{ _tdsyzffdw=value;}
            get { return _tdsyzffdw; }
		}
		public string tdsyzbh
		{
			set{ _tdsyzbh=value;}
            get { return _tdsyzbh; }
		}
		public string ghxkzkfdw
		{
			set{ _ghxkzkfdw=value;}
            get { return _ghxkzkfdw; }
		}
		public string ghxkzbh
		{
			set{ _ghxkzbh=value;}
            get { return _ghxkzbh; }
		}
		public string xsxkzfzjg
		{
			set{ _xsxkzfzjg=value;}
            get { return _xsxkzfzjg; }
		}
		public string xsxkzbh
		{
			set{ _xsxkzbh=value;}
            get { return _xsxkzbh; }
		}
		public string jsydghxkzffdw
		{
			set{ _jsydghxkzffdw=value;}
            get { return _jsydghxkzffdw; }
		}
		public string jsydghxkzbh
		{
			set{ _jsydghxkzbh=value;}
            get { return _jsydghxkzbh; }
		}
		public string sgxkzffjg
		{
			set{ _sgxkzffjg=value;}
            get { return _sgxkzffjg; }
		}
		public string sgxkzbh
		{
			set{ _sgxkzbh=value;}
            get { return _sgxkzbh; }
		}
		public string jzmj
		{
			set{ _jzmj=value;}
            get { return _jzmj; }
		}
		public string fwts
		{
			set{ _fwts=value;}
            get { return _fwts; }
		}
		public string xmztze
		{
			set{ _xmztze=value;}
            get { return _xmztze; }
		}
		public string ggzzj
		{
			set{ _ggzzj=value;}
            get { return _ggzzj; }
		}
		public string zdmj
		{
			set{ _zdmj=value;}
            get { return _zdmj; }
		}
		public string kgrq
		{
			set{ _kgrq=value;}
            get { return _kgrq; }
		}
		public string yjjgrq
		{
			set{ _yjjgrq=value;}
            get { return _yjjgrq; }
		}
		public string sjjgrq
		{
			set{ _sjjgrq=value;}
            get { return _sjjgrq; }
		}
		public string yjxsrq
		{
			set{ _yjxsrq=value;}
            get { return _yjxsrq; }
		}
		public string jsfs
		{
			set{ _jsfs=value;}
            get { return _jsfs; }
		}
		public string jsfs_dm
		{
			set{ _jsfs_dm=value;}
            get { return _jsfs_dm; }
		}
		public string zqjszq
		{
			set{ _zqjszq=value;}
            get { return _zqjszq; }
		}
		public string zqjszq_dm
		{
			set{ _zqjszq_dm=value;}
            get { return _zqjszq_dm; }
		}
		public string zftdzrj
		{
			set{ _zftdzrj=value;}
            get { return _zftdzrj; }
		}
		public string xzfzffy
		{
			set{ _xzfzffy=value;}
            get { return _xzfzffy; }
		}
		public string xdwgrzfy
		{
			set{ _xdwgrzfy=value;}
            get { return _xdwgrzfy; }
		}
		public string csjcssptf
		{
			set{ _csjcssptf=value;}
            get { return _csjcssptf; }
		}
		public string fkfs
		{
			set{ _fkfs=value;}
            get { return _fkfs; }
		}
		public string fkfs_dm
		{
			set{ _fkfs_dm=value;}
            get { return _fkfs_dm; }
		}
		public string zqjsje
		{
			set{ _zqjsje=value;}
            get { return _zqjsje; }
		}
		public string qtskfssm
		{
			set{ _qtskfssm=value;}
            get { return _qtskfssm; }
		}
		public string htydgdskrq
		{
			set{ _htydgdskrq=value;}
            get { return _htydgdskrq; }
		}
		public string htydgdskje
		{
			set{ _htydgdskje=value;}
            get { return _htydgdskje; }
		}
		public string rjl
		{
			set{ _rjl=value;}
            get { return _rjl; }
		}
		public string zt
		{
			set{ _zt=value;}
            get { return _zt; }
		}
		public string xmswjg
		{
			set{ _xmswjg=value;}
            get { return _xmswjg; }
		}
		public string xmswjg_dm
		{
			set{ _xmswjg_dm=value;}
            get { return _xmswjg_dm; }
		}
		public string bxh
		{
			set{ _bxh=value;}
            get { return _bxh; }
		}
		public string yxbz
		{
			set{ _yxbz=value;}
            get { return _yxbz; }
		}
		public string xmxz
		{
			set{ _xmxz=value;}
            get { return _xmxz; }
		}
		public string xmxz_dm
		{
			set{ _xmxz_dm=value;}
            get { return _xmxz_dm; }
		}
		#endregion Model

	}
}
