/*
 * Holds one serializable form row: two int keys, three text columns, seven nullable decimal
 * amounts and eight spare text columns, BY1 to BY8. Each property only stores and returns its
 * backing field, so totals or cross-column rules must be applied by the calling code.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SDSAN2017_A107020_3:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SDSAN2017_A107020_3
	{
		/// <summary>
		/// Leaves BXH and LC at 0 and every other field null until set.
		/// </summary>
		public OD_SDSAN2017_A107020_3()
		{}
		#region Model
		private int _bxh;
		private int  _lc;
		private string _xmmc;
		private string _yhsxmc;
		private string _yhfs;
		/// <summary>
		/// The amounts are decimal?, so an unfilled cell stays null and can be told apart from an
		/// entered 0.
		/// </summary>
		private decimal? _xmsr;
		private decimal? _xmcb;
		private decimal? _xgsf;
		private decimal? _yftqjfy;
		private decimal? _nstze;
		private decimal? _xmsdmsxm;
		/// <summary>
		/// XMSDMSXM and XMSDJBXM are separate columns and nothing here
		/// stops a row from filling both.
		/// </summary>
		private decimal? _xmsdjbxm;
		/// <summary>
		/// JMSDE is stored as given; it is not computed from the amounts above.
		/// </summary>
		private decimal? _jmsde;
		/// <summary>
		/// BY1 to BY8 are plain strings with no fixed meaning in this class.
		/// </summary>
		private string _by1;
		private string _by2;
		private string _by3;
		private string _by4;
		private string _by5;
		private string _by6;
		private string _by7;
		private string _by8;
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
		public string XMMC
		{
			set{ _xmmc=value;}
			get{return _xmmc;}
		}
		public string YHSXMC
		{
			set{ _yhsxmc=value;}
			get{return _yhsxmc;}
		}
		public string YHFS
		{
			set{ _yhfs=value;}
			get{return _yhfs;}
		}
		public decimal? XMSR
		{
			set{ _xmsr=value;}
			get{return _xmsr;}
		}
		public decimal? XMCB
		{
			set{ _xmcb=value;}
			get{return _xmcb;}
		}
		public decimal? XGSF
		{
			set{ _xgsf=value;}
			get{return _xgsf;}
		}
		public decimal? YFTQJFY
		{
			set{ _yftqjfy=value;}
			get{return _yftqjfy;}
		}
		public decimal? NSTZE
		{
			set{ _nstze=value;}
			get{return _nstze;}
		}
		public decimal? XMSDMSXM
		{
			set{ _xmsdmsxm=value;}
			get{return _xmsdmsxm;}
		}
		public decimal? XMSDJBXM
		{
			set{ _xmsdjbxm=value;}
			get{return _xmsdjbxm;}
		}
		public decimal? JMSDE
		{
			set{ _jmsde=value;}
			get{return _jmsde;}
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
		public string BY5
		{
			set{ _by5=value;}
			get{return _by5;}
		}
		public string BY6
		{
			set{ _by6=value;}
			get{return _by6;}
		}
		public string BY7
		{
			set{ _by7=value;}
			get{return _by7;}
		}
		public string BY8
		{
			set{ _by8=value;}
			get{return _by8;}
		}

		#endregion Model

	}
}
