/*
 * Holds one row as a mutable, serializable record; each property only stores and returns the value
 * it was given.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_FJMQYSDS_HDZS_NB_NSSBB2:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_FJMQYSDS_HDZS_NB_NSSBB2
	{
		/// <summary>
		/// Plain serializable record for one project row of the schedule; BXH and
		/// LC place the row on its form and nothing here checks them.
		/// </summary>
		public OD_FJMQYSDS_HDZS_NB_NSSBB2()
		{}
		#region Model
		/// <summary>
		/// Under [Serializable], the binary formatters write these private fields by name, so
		/// renaming a field changes the serialized shape.
		/// </summary>
		private int _bxh;
		private int  _lc;
		private string _xmmc;
		/// <summary>
		/// SRE, JSWJGHDDLRL and YNSSDE are nullable, so a new instance reports null, not 0, until
		/// they are set; a caller summing them must decide how null counts.
		/// </summary>
		private decimal? _sre;
		private decimal? _jswjghddlrl;
		private decimal? _ynssde;
		private string _yhbahtxx;
		private string _xmbh;
		/// <summary>
		/// BY1 to BY5 are unconstrained strings that start as null.
		/// </summary>
		private string _by1;
		private string _by2;
		private string _by3;
		private string _by4;
		private string _by5;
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
		public decimal? SRE
		{
			set{ _sre=value;}
			get{return _sre;}
		}
		public decimal? JSWJGHDDLRL
		{
			set{ _jswjghddlrl=value;}
			get{return _jswjghddlrl;}
		}
		public decimal? YNSSDE
		{
			set{ _ynssde=value;}
			get{return _ynssde;}
		}
		public string YHBAHTXX
		{
			set{ _yhbahtxx=value;}
			get{return _yhbahtxx;}
		}
		public string XMBH
		{
			set{ _xmbh=value;}
			get{return _xmbh;}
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

		#endregion Model

	}
}
