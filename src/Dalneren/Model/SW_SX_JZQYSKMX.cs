/*
 * Holds nineteen string values for one record, each a get/set property over a private field with
 * no validation, conversion or derived value. The class declares no constructor and no
 * [Serializable] attribute, so the default constructor leaves every property null and formatters
 * that require the attribute reject it. Its bxh, xmdm, xmmc, nsrsbh, nsrmc, sq, dsdm, qxdm, lrrq,
 * lc, xgrq and djxh names match SW_SX_JZQYGCJD, but nothing links instances of the two classes.
 */
namespace Pelbevio.eTax.Dalneren.Model
{
	public  class  SW_SX_JZQYSKMX
	{
		#region Model //建筑明细模型
		private string _bxh;
		private string _xmdm;
		private string _xmmc;
		private string _nsrsbh;
		private string _nsrmc;
		private string _sq;
		private string _htydsr;
		/// <summary>
		/// htydsr, skje and ydyjskje are independent strings, and none is computed from the others.
		/// Text such as "1,000" is stored exactly as given.
		/// </summary>
		private string _skje;
		private string _skfs;
		private string _fkfnsrsbh;
		private string _fkfnsrmc;
		private string _ydyjskje;
		private string _wspzh;
		private string _dsdm;
		private string _qxdm;
		private string _lrrq;
		private string _lc;
		private string _xgrq;
        private string _djxh;

		public string bxh
		{
			set{ _bxh=value;}
            get { return _bxh; }
		}
		public string xmdm
		{
            // Declaring get before set is only a matter of order; this accessor pair behaves like
            // every other property here.
            get { return _xmdm; }
			set{ _xmdm=value;}
		}
		public string xmmc
		{
			set{ _xmmc=value;}
            get { return _xmmc; }
		}
		public string nsrsbh
		{
			set{ _nsrsbh=value;}
            get { return _nsrsbh; }
		}
		public string nsrmc
		{
			set{ _nsrmc=value;}
            get { return _nsrmc; }
		}
		public string sq
		{
			set{ _sq=value;}
            get { return _sq; }
		}
		public string htydsr
		{
			set{ _htydsr=value;}
            get { return _htydsr; }
		}
		public string skje
		{
			set{ _skje=value;}
            get { return _skje; }
		}
		public string skfs
		{
			set{ _skfs=value;}
            get { return _skfs; }
		}
		public string fkfnsrsbh
		{
			set{ _fkfnsrsbh=value;}
            get { return _fkfnsrsbh; }
		}
		public string fkfnsrmc
		{
			set{ _fkfnsrmc=value;}
            get { return _fkfnsrmc; }
		}
		public string ydyjskje
		{
			set{ _ydyjskje=value;}
            get { return _ydyjskje; }
		}
		public string wspzh
		{
			set{ _wspzh=value;}
            get { return _wspzh; }
		}
		public string dsdm
		{
			set{ _dsdm=value;}
            get { return _dsdm; }
		}
		public string qxdm
		{
			set{ _qxdm=value;}
            get { return _qxdm; }
		}
		public string lrrq
		{
			set{ _lrrq=value;}
            get { return _lrrq; }
		}
		public string lc
		{
			set{ _lc=value;}
            get { return _lc; }
		}
		public string xgrq
		{
			set{ _xgrq=value;}
            get { return _xgrq; }
		}

        /// <summary>
        /// 登记序号
        /// </summary>
        public string djxh
        {
            set
            {
                _djxh = value;
            }
            get
            {
                return _djxh;
            }
        }

		#endregion Model

	}
}
