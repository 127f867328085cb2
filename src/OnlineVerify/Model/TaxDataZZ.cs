using System;
namespace Pelbevio.eTax.OnlineVerify.Model
{
	/// <summary>
	/// 一张增值税专用发票的认证数据(扫描/录入/报文往来用)
	/// </summary>
	[Serializable]
	public class TaxDataZZ
	{
		public TaxDataZZ()
		{}
		#region Model
		private string _strsy;
		private string _strdm;
		private string _strhm;
		private string _strje;
		private string _strse;
		private string _strxf;
		private string _strgf;
		private string _strkr;
		private string _strmw1;
		private string _strmw2;
		private string _strmw3;
		private string _strmw4;
		private string _strbb;
		private string _strhs;
		private string _strjg;
		private string _strbn;
		private string _strsn;
		private string _strrq;
		private string _strlrrq;
		private string _strtxwj;
		private string _strhzfw;
		private string _strhzfwtype;
		private string _strjqbh;
		private string _strmytx;
		private string _strsl;
		private string _strpzh;
		private string _strczy;
		private string _strhzerror;
		private string _strnsr;
		private string _strpc;
		private string _strqdyh;
		private string _strarow;
		private string _strflag;
		private string _strjmh;
		private string _strlsh;
		/// <summary>
		/// strSY
		/// </summary>
		public string strSY
		{
			set{ _strsy=value;}
			get{return _strsy;}
		}
		/// <summary>
		/// strDM
		/// </summary>
		public string strDM
		{
			set{ _strdm=value;}
			get{return _strdm;}
		}
		/// <summary>
		/// strHM
		/// </summary>
		public string strHM
		{
			set{ _strhm=value;}
			get{return _strhm;}
		}
		/// <summary>
		/// strJE
		/// </summary>
		public string strJE
		{
			set{ _strje=value;}
			get{return _strje;}
		}
		/// <summary>
		/// strSE
		/// </summary>
		public string strSE
		{
			set{ _strse=value;}
			get{return _strse;}
		}
		/// <summary>
		/// strXF
		/// </summary>
		public string strXF
		{
			set{ _strxf=value;}
			get{return _strxf;}
		}
		/// <summary>
		/// strGF
		/// </summary>
		public string strGF
		{
			set{ _strgf=value;}
			get{return _strgf;}
		}
		/// <summary>
		/// strKR
		/// </summary>
		public string strKR
		{
			set{ _strkr=value;}
			get{return _strkr;}
		}
		/// <summary>
		/// strMW1
		/// </summary>
		public string strMW1
		{
			set{ _strmw1=value;}
			get{return _strmw1;}
		}
		/// <summary>
		/// strMW2
		/// </summary>
		public string strMW2
		{
			set{ _strmw2=value;}
			get{return _strmw2;}
		}
		/// <summary>
		/// strMW3
		/// </summary>
		public string strMW3
		{
			set{ _strmw3=value;}
			get{return _strmw3;}
		}
		/// <summary>
		/// strMW4
		/// </summary>
		public string strMW4
		{
			set{ _strmw4=value;}
			get{return _strmw4;}
		}
		/// <summary>
		/// strBB
		/// </summary>
		public string strBB
		{
			set{ _strbb=value;}
			get{return _strbb;}
		}
		/// <summary>
		/// strHS
		/// </summary>
		public string strHS
		{
			set{ _strhs=value;}
			get{return _strhs;}
		}
		/// <summary>
		/// strJG
		/// </summary>
		public string strJG
		{
			set{ _strjg=value;}
			get{return _strjg;}
		}
		/// <summary>
		/// strBN
		/// </summary>
		public string strBN
		{
			set{ _strbn=value;}
			get{return _strbn;}
		}
		/// <summary>
		/// strSN
		/// </summary>
		public string strSN
		{
			set{ _strsn=value;}
			get{return _strsn;}
		}
		/// <summary>
		/// strRQ
		/// </summary>
		public string strRQ
		{
			set{ _strrq=value;}
			get{return _strrq;}
		}
		/// <summary>
		/// strLRRQ
		/// </summary>
		public string strLRRQ
		{
			set{ _strlrrq=value;}
			get{return _strlrrq;}
		}
		/// <summary>
		/// strTXWJ
		/// </summary>
		public string strTXWJ
		{
			set{ _strtxwj=value;}
			get{return _strtxwj;}
		}
		/// <summary>
		/// StrHZFW
		/// </summary>
		public string StrHZFW
		{
			set{ _strhzfw=value;}
			get{return _strhzfw;}
		}
		/// <summary>
		/// StrHZFWType
		/// </summary>
		public string StrHZFWType
		{
			set{ _strhzfwtype=value;}
			get{return _strhzfwtype;}
		}
		/// <summary>
		/// StrJQBH
		/// </summary>
		public string StrJQBH
		{
			set{ _strjqbh=value;}
			get{return _strjqbh;}
		}
		/// <summary>
		/// StrMYTX
		/// </summary>
		public string StrMYTX
		{
			set{ _strmytx=value;}
			get{return _strmytx;}
		}
		/// <summary>
		/// StrSL
		/// </summary>
		public string StrSL
		{
			set{ _strsl=value;}
			get{return _strsl;}
		}
		/// <summary>
		/// StrPZH
		/// </summary>
		public string StrPZH
		{
			set{ _strpzh=value;}
			get{return _strpzh;}
		}
		/// <summary>
		/// StrCZY
		/// </summary>
		public string StrCZY
		{
			set{ _strczy=value;}
			get{return _strczy;}
		}
		/// <summary>
		/// StrHZerror
		/// </summary>
		public string StrHZerror
		{
			set{ _strhzerror=value;}
			get{return _strhzerror;}
		}
		/// <summary>
		/// StrNSR
		/// </summary>
		public string StrNSR
		{
			set{ _strnsr=value;}
			get{return _strnsr;}
		}
		/// <summary>
		/// StrPC
		/// </summary>
		public string StrPC
		{
			set{ _strpc=value;}
			get{return _strpc;}
		}
		/// <summary>
		/// StrQdyh
		/// </summary>
		public string StrQdyh
		{
			set{ _strqdyh=value;}
			get{return _strqdyh;}
		}
		/// <summary>
		/// StrARow
		/// </summary>
		public string StrARow
		{
			set{ _strarow=value;}
			get{return _strarow;}
		}
		/// <summary>
		/// StrFlag
		/// </summary>
		public string StrFlag
		{
			set{ _strflag=value;}
			get{return _strflag;}
		}
		/// <summary>
		/// StrJMH
		/// </summary>
		public string StrJMH
		{
			set{ _strjmh=value;}
			get{return _strjmh;}
		}
		/// <summary>
		/// StrLSH
		/// </summary>
		public string StrLSH
		{
			set{ _strlsh=value;}
			get{return _strlsh;}
		}
		private System.Collections.Generic.List<string> _arrmc = new System.Collections.Generic.List<string>();
		private System.Collections.Generic.List<string> _arrdw = new System.Collections.Generic.List<string>();
		private System.Collections.Generic.List<string> _arrsl = new System.Collections.Generic.List<string>();
		/// <summary>
		/// 货物名称
		/// </summary>
		public System.Collections.Generic.List<string> ArrMC
		{
			set{ _arrmc=value;}
			get{return _arrmc;}
		}
		/// <summary>
		/// 货物单位
		/// </summary>
		public System.Collections.Generic.List<string> ArrDW
		{
			set{ _arrdw=value;}
			get{return _arrdw;}
		}
		/// <summary>
		/// 货物数量
		/// </summary>
		public System.Collections.Generic.List<string> ArrSL
		{
			set{ _arrsl=value;}
			get{return _arrsl;}
		}
		#endregion Model

	}
}
