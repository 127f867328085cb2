using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_ZZ_Com_Jmmxb:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_ZZ_Com_Jmmxb
	{
		public OD_ZZ_Com_Jmmxb()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _bh;
		private decimal _bqfse;
		private decimal _bqsjdjse;
		private decimal _bqydjse;
		private int _jmtype;
		private string _jmxzbh;
		private string _jmxzdm;
		private string _jmxzmc;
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
		/// BH
		/// </summary>
		public string BH
		{
			set{ _bh=value;}
			get{return _bh;}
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
		/// BQSJDJSE
		/// </summary>
		public decimal BQSJDJSE
		{
			set{ _bqsjdjse=value;}
			get{return _bqsjdjse;}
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
		/// JMTYPE
		/// </summary>
		public int JmType
		{
			set{ _jmtype=value;}
			get{return _jmtype;}
		}
		/// <summary>
		/// JMXZBH
		/// </summary>
		public string JmxzBH
		{
			set{ _jmxzbh=value;}
			get{return _jmxzbh;}
		}
		/// <summary>
		/// JMXZDM
		/// </summary>
		public string JmxzDM
		{
			set{ _jmxzdm=value;}
			get{return _jmxzdm;}
		}
		/// <summary>
		/// JMXZMC
		/// </summary>
		public string JmxzMC
		{
			set{ _jmxzmc=value;}
			get{return _jmxzmc;}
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
