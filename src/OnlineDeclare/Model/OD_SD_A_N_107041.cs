using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_A_N_107041:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_A_N_107041
	{
		public OD_SD_A_N_107041()
		{}
		#region Model
		private int _bxh;
		private decimal _bnbl;
		private decimal _bndzzkbl;
		private decimal _bngj;
		private decimal _bngxjscp;
		private decimal _bnkjrs;
		private decimal _bnqyzsr;
		private decimal _bnyffybl;
		private decimal _bnyfrs;
		private decimal _bnyfrybl;
		private decimal _bnzgzs;
		private decimal _cpfwsr;
		private string _cpfwsy;
		private string _gxjsbh;
		private DateTime _gxjssj;
		private decimal _jmsje;
		private decimal _jnyff;
		private decimal _jsxsr;
		private decimal _jwyff;
		private decimal _nbyjkftr;
		private decimal _qtfy;
		private decimal _qzkjryf;
		private decimal _ryrg;
		private int _sffssg;
		private int _sffstps;
		private int _sfyhjwf;
		private decimal _sjfy;
		private decimal _wtwbyj;
		private decimal _wxzctx;
		private decimal _zbtsf;
		private decimal _zjfy;
		private decimal _zjtr;
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// BNBL
		/// </summary>
		public decimal BNBL
		{
			set{ _bnbl=value;}
			get{return _bnbl;}
		}
		/// <summary>
		/// BNDZZKBL
		/// </summary>
		public decimal BNDZZKBL
		{
			set{ _bndzzkbl=value;}
			get{return _bndzzkbl;}
		}
		/// <summary>
		/// BNGJ
		/// </summary>
		public decimal BNGJ
		{
			set{ _bngj=value;}
			get{return _bngj;}
		}
		/// <summary>
		/// BNGXJSCP
		/// </summary>
		public decimal BNGXJSCP
		{
			set{ _bngxjscp=value;}
			get{return _bngxjscp;}
		}
		/// <summary>
		/// BNKJRS
		/// </summary>
		public decimal BNKJRS
		{
			set{ _bnkjrs=value;}
			get{return _bnkjrs;}
		}
		/// <summary>
		/// BNQYZSR
		/// </summary>
		public decimal BNQYZSR
		{
			set{ _bnqyzsr=value;}
			get{return _bnqyzsr;}
		}
		/// <summary>
		/// BNYFFYBL
		/// </summary>
		public decimal BNYFFYBL
		{
			set{ _bnyffybl=value;}
			get{return _bnyffybl;}
		}
		/// <summary>
		/// BNYFRS
		/// </summary>
		public decimal BNYFRS
		{
			set{ _bnyfrs=value;}
			get{return _bnyfrs;}
		}
		/// <summary>
		/// BNYFRYBL
		/// </summary>
		public decimal BNYFRYBL
		{
			set{ _bnyfrybl=value;}
			get{return _bnyfrybl;}
		}
		/// <summary>
		/// BNZGZS
		/// </summary>
		public decimal BNZGZS
		{
			set{ _bnzgzs=value;}
			get{return _bnzgzs;}
		}
		/// <summary>
		/// CPFWSR
		/// </summary>
		public decimal CPFWSR
		{
			set{ _cpfwsr=value;}
			get{return _cpfwsr;}
		}
		/// <summary>
		/// CPFWSY
		/// </summary>
		public string CPFWSY
		{
			set{ _cpfwsy=value;}
			get{return _cpfwsy;}
		}
		/// <summary>
		/// GXJSBH
		/// </summary>
		public string GXJSBH
		{
			set{ _gxjsbh=value;}
			get{return _gxjsbh;}
		}
		/// <summary>
		/// GXJSSJ
		/// </summary>
		public DateTime GXJSSJ
		{
			set{ _gxjssj=value;}
			get{return _gxjssj;}
		}
		/// <summary>
		/// JMSJE
		/// </summary>
		public decimal JMSJE
		{
			set{ _jmsje=value;}
			get{return _jmsje;}
		}
		/// <summary>
		/// JNYFF
		/// </summary>
		public decimal JNYFF
		{
			set{ _jnyff=value;}
			get{return _jnyff;}
		}
		/// <summary>
		/// JSXSR
		/// </summary>
		public decimal JSXSR
		{
			set{ _jsxsr=value;}
			get{return _jsxsr;}
		}
		/// <summary>
		/// JWYFF
		/// </summary>
		public decimal JWYFF
		{
			set{ _jwyff=value;}
			get{return _jwyff;}
		}
		/// <summary>
		/// NBYJKFTR
		/// </summary>
		public decimal NBYJKFTR
		{
			set{ _nbyjkftr=value;}
			get{return _nbyjkftr;}
		}
		/// <summary>
		/// QTFY
		/// </summary>
		public decimal QTFY
		{
			set{ _qtfy=value;}
			get{return _qtfy;}
		}
		/// <summary>
		/// QZKJRYF
		/// </summary>
		public decimal QZKJRYF
		{
			set{ _qzkjryf=value;}
			get{return _qzkjryf;}
		}
		/// <summary>
		/// RYRG
		/// </summary>
		public decimal RYRG
		{
			set{ _ryrg=value;}
			get{return _ryrg;}
		}
		/// <summary>
		/// SFFSSG
		/// </summary>
		public int SFFSSG
		{
			set{ _sffssg=value;}
			get{return _sffssg;}
		}
		/// <summary>
		/// SFFSTPS
		/// </summary>
		public int SFFSTPS
		{
			set{ _sffstps=value;}
			get{return _sffstps;}
		}
		/// <summary>
		/// SFYHJWF
		/// </summary>
		public int SFYHJWF
		{
			set{ _sfyhjwf=value;}
			get{return _sfyhjwf;}
		}
		/// <summary>
		/// SJFY
		/// </summary>
		public decimal SJFY
		{
			set{ _sjfy=value;}
			get{return _sjfy;}
		}
		/// <summary>
		/// WTWBYJ
		/// </summary>
		public decimal WTWBYJ
		{
			set{ _wtwbyj=value;}
			get{return _wtwbyj;}
		}
		/// <summary>
		/// WXZCTX
		/// </summary>
		public decimal WXZCTX
		{
			set{ _wxzctx=value;}
			get{return _wxzctx;}
		}
		/// <summary>
		/// ZBTSF
		/// </summary>
		public decimal ZBTSF
		{
			set{ _zbtsf=value;}
			get{return _zbtsf;}
		}
		/// <summary>
		/// ZJFY
		/// </summary>
		public decimal ZJFY
		{
			set{ _zjfy=value;}
			get{return _zjfy;}
		}
		/// <summary>
		/// ZJTR
		/// </summary>
		public decimal ZJTR
		{
			set{ _zjtr=value;}
			get{return _zjtr;}
		}
		#endregion Model

	}
}
