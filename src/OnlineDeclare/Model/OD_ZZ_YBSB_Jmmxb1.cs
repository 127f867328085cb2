using System;

namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_ZZ_YBSB_Jmmxb1:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_ZZ_YBSB_Jmmxb1
	{
		/// <summary>
		/// Relief detail row record. The ints start at 0 and the strings and amounts start as null.
		/// </summary>
		public OD_ZZ_YBSB_Jmmxb1()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _jmxzdmjmc;
		/// <summary>
		/// Both amounts are nullable, so an unfilled cell stays distinct from 0.
		/// </summary>
		private decimal? _bqfse;
		private decimal? _bqsjdjse;
		private string _dyzzsbbdh;
		private string _tqbj;
		private string _jmxzdm;
		private string _jmxzmc;
		/// <summary>
		/// The explicit 0 matches the default for int, so JmType is 0 until it is set.
		/// </summary>
		private int _jmtype = 0;
		/// <summary>
		/// 表序号
		///默认值: 
		///0
		///</summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// 行次
		///</summary>
		public int LC
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		public string JMXZDMJMC
		{
			set{ _jmxzdmjmc=value;}
			get{return _jmxzdmjmc;}
		}
		public decimal? BQFSE
		{
			set{ _bqfse=value;}
			get{return _bqfse;}
		}
		public decimal? BQSJDJSE
		{
			set{ _bqsjdjse=value;}
			get{return _bqsjdjse;}
		}
		public string DYZZSBBDH
		{
			set{ _dyzzsbbdh=value;}
			get{return _dyzzsbbdh;}
		}
		public string TQBJ
		{
			set{ _tqbj=value;}
			get{return _tqbj;}
		}

		/// <summary>
		///默认值: 
		///0
		///</summary>
		public int JmType
		{
			set { _jmtype = value; }
			get { return _jmtype; }
		}

        /// <summary>
        /// The code and display name are separate from JMXZDMJMC, and nothing here keeps the
        /// three in step.
        /// </summary>
        public string JMXZDM
        {
            get { return _jmxzdm; }
            set { _jmxzdm = value; }
        }

        public string JMXZMC
        {
            get { return _jmxzmc; }
            set { _jmxzmc = value; }
        }
		#endregion Model

	}
}
