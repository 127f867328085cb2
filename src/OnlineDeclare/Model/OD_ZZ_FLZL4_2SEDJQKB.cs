using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_ZZ_FLZL4_2SEDJQKB:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_ZZ_FLZL4_2SEDJQKB
	{
		public OD_ZZ_FLZL4_2SEDJQKB()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _bqfse;
		private decimal _bqkdje;
		private decimal _bqsjdje;
		private decimal _bqtje;
		private decimal _bqydjse;
		private string _djxm;
		private string _hc;
		private string _jjdjxm;
		private decimal _qcye;
		private decimal _qmye;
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
		/// BQFSE
		/// </summary>
		public decimal BQFSE
		{
			set{ _bqfse=value;}
			get{return _bqfse;}
		}
		/// <summary>
		/// BQKDJE
		/// </summary>
		public decimal BQKDJE
		{
			set{ _bqkdje=value;}
			get{return _bqkdje;}
		}
		/// <summary>
		/// BQSJDJE
		/// </summary>
		public decimal BQSJDJE
		{
			set{ _bqsjdje=value;}
			get{return _bqsjdje;}
		}
		/// <summary>
		/// BQTJE
		/// </summary>
		public decimal BQTJE
		{
			set{ _bqtje=value;}
			get{return _bqtje;}
		}
		/// <summary>
		/// BQYDJSE
		/// </summary>
		public decimal BQYDJSE
		{
			set{ _bqydjse=value;}
			get{return _bqydjse;}
		}
		/// <summary>
		/// DJXM
		/// </summary>
		public string DJXM
		{
			set{ _djxm=value;}
			get{return _djxm;}
		}
		/// <summary>
		/// HC
		/// </summary>
		public string HC
		{
			set{ _hc=value;}
			get{return _hc;}
		}
		/// <summary>
		/// JJDJXM
		/// </summary>
		public string JJDJXM
		{
			set{ _jjdjxm=value;}
			get{return _jjdjxm;}
		}
		/// <summary>
		/// QCYE
		/// </summary>
		public decimal QCYE
		{
			set{ _qcye=value;}
			get{return _qcye;}
		}
		/// <summary>
		/// QMYE
		/// </summary>
		public decimal QMYE
		{
			set{ _qmye=value;}
			get{return _qmye;}
		}
		#endregion Model

	}
}
