using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_GL_G112000:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_GL_G112000
	{
		public OD_GL_G112000()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _bjxh;
		private int? _bzgbcwbb;
		private int _dlfr;
		private int? _dlhs;
		private string _fddbrhfzr;
		private string _jydzgj;
		private string _jyfw;
		private string _jzbwb;
		private string _nsrmc;
		private string _nsrsbh;
		private decimal _sjsf;
		private string _ssgpdm;
		private int? _ssgs;
		private string _sshy;
		private string _ssjys;
		private string _sysdsxzdszmc;
		private DateTime? _szgnsndjzrq;
		private DateTime? _szgnsndqsrq;
		private string _tzzebz;
		private decimal _tzzeje;
		private string _xssdsxzdszdssyh;
		private string _zcdzgj;
		private string _zczbbz;
		private decimal _zczbje;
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
		/// BJXH
		/// </summary>
		public string BJXH
		{
			set{ _bjxh=value;}
			get{return _bjxh;}
		}
		/// <summary>
		/// BZGBCWBB
		/// </summary>
		public int? BZGBCWBB
		{
			set{ _bzgbcwbb=value;}
			get{return _bzgbcwbb;}
		}
		/// <summary>
		/// DLFR
		/// </summary>
		public int DLFR
		{
			set{ _dlfr=value;}
			get{return _dlfr;}
		}
		/// <summary>
		/// DLHS
		/// </summary>
		public int? DLHS
		{
			set{ _dlhs=value;}
			get{return _dlhs;}
		}
		/// <summary>
		/// FDDBRHFZR
		/// </summary>
		public string FDDBRHFZR
		{
			set{ _fddbrhfzr=value;}
			get{return _fddbrhfzr;}
		}
		/// <summary>
		/// JYDZGJ
		/// </summary>
		public string JYDZGJ
		{
			set{ _jydzgj=value;}
			get{return _jydzgj;}
		}
		/// <summary>
		/// JYFW
		/// </summary>
		public string JYFW
		{
			set{ _jyfw=value;}
			get{return _jyfw;}
		}
		/// <summary>
		/// JZBWB
		/// </summary>
		public string JZBWB
		{
			set{ _jzbwb=value;}
			get{return _jzbwb;}
		}
		/// <summary>
		/// NSRMC
		/// </summary>
		public string NSRMC
		{
			set{ _nsrmc=value;}
			get{return _nsrmc;}
		}
		/// <summary>
		/// NSRSBH
		/// </summary>
		public string NSRSBH
		{
			set{ _nsrsbh=value;}
			get{return _nsrsbh;}
		}
		/// <summary>
		/// SJSF
		/// </summary>
		public decimal SJSF
		{
			set{ _sjsf=value;}
			get{return _sjsf;}
		}
		/// <summary>
		/// SSGPDM
		/// </summary>
		public string SSGPDM
		{
			set{ _ssgpdm=value;}
			get{return _ssgpdm;}
		}
		/// <summary>
		/// SSGS
		/// </summary>
		public int? SSGS
		{
			set{ _ssgs=value;}
			get{return _ssgs;}
		}
		/// <summary>
		/// SSHY
		/// </summary>
		public string SSHY
		{
			set{ _sshy=value;}
			get{return _sshy;}
		}
		/// <summary>
		/// SSJYS
		/// </summary>
		public string SSJYS
		{
			set{ _ssjys=value;}
			get{return _ssjys;}
		}
		/// <summary>
		/// SYSDSXZDSZMC
		/// </summary>
		public string SYSDSXZDSZMC
		{
			set{ _sysdsxzdszmc=value;}
			get{return _sysdsxzdszmc;}
		}
		/// <summary>
		/// SZGNSNDJZRQ
		/// </summary>
		public DateTime? SZGNSNDJZRQ
		{
			set{ _szgnsndjzrq=value;}
			get{return _szgnsndjzrq;}
		}
		/// <summary>
		/// SZGNSNDQSRQ
		/// </summary>
		public DateTime? SZGNSNDQSRQ
		{
			set{ _szgnsndqsrq=value;}
			get{return _szgnsndqsrq;}
		}
		/// <summary>
		/// TZZEBZ
		/// </summary>
		public string TZZEBZ
		{
			set{ _tzzebz=value;}
			get{return _tzzebz;}
		}
		/// <summary>
		/// TZZEJE
		/// </summary>
		public decimal TZZEJE
		{
			set{ _tzzeje=value;}
			get{return _tzzeje;}
		}
		/// <summary>
		/// XSSDSXZDSZDSSYH
		/// </summary>
		public string XSSDSXZDSZDSSYH
		{
			set{ _xssdsxzdszdssyh=value;}
			get{return _xssdsxzdszdssyh;}
		}
		/// <summary>
		/// ZCDZGJ
		/// </summary>
		public string ZCDZGJ
		{
			set{ _zcdzgj=value;}
			get{return _zcdzgj;}
		}
		/// <summary>
		/// ZCZBBZ
		/// </summary>
		public string ZCZBBZ
		{
			set{ _zczbbz=value;}
			get{return _zczbbz;}
		}
		/// <summary>
		/// ZCZBJE
		/// </summary>
		public decimal ZCZBJE
		{
			set{ _zczbje=value;}
			get{return _zczbje;}
		}
		#endregion Model

	}
}
