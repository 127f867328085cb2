/*
 * Holds fifteen string values for one record as get/set properties over private fields, with no
 * validation, and the empty constructor leaves each property null until assigned. Unlike several
 * of the models alongside it, this class has no [Serializable] attribute. BinaryFormatter and
 * other formatters that require the attribute reject instances, while serializers that work from
 * public properties, such as XmlSerializer, still handle it.
 */
namespace Pelbevio.eTax.Dalneren.Model
{
	/// <summary>
	/// 建安企业项目发包登记
	/// </summary>
	public  class  SW_SX_JAQYXMFBDJ
	{
		#region Model
		private string _bxh;
		private string _lc;
		private string _fbnsrsbh;
		private string _fbdwmc;
		private string _fbxmdm;
		private string _fbxmmc;
		private string _fbzzj;
		private string _skfs;
		/// <summary>
		/// zqjszq and zqjsje are independent strings here. PaymentProjectRecord also has a
		/// zqjszq_dm member, which this type lacks, so a code for that value cannot be carried on
		/// this type.
		/// </summary>
		private string _zqjszq;
		private string _zqjsje;
		private string _qtskfssm;
		private string _htydgdskrq;
		private string _htydgdskje;
		private string _lrrq;
		private string _xgrq;

        public SW_SX_JAQYXMFBDJ() { }
		public string bxh
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		public string lc
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		public string fbnsrsbh
		{
			set{ _fbnsrsbh=value;}
			get{return _fbnsrsbh;}
		}
		public string fbdwmc
		{
			set{ _fbdwmc=value;}
			get{return _fbdwmc;}
		}
		public string fbxmdm
		{
			set{ _fbxmdm=value;}
			get{return _fbxmdm;}
		}
		public string fbxmmc
		{
			set{ _fbxmmc=value;}
			get{return _fbxmmc;}
		}
		public string fbzzj
		{
			set{ _fbzzj=value;}
			get{return _fbzzj;}
		}
		public string skfs
		{
			set{ _skfs=value;}
			get{return _skfs;}
		}
		public string zqjszq
		{
			set{ _zqjszq=value;}
			get{return _zqjszq;}
		}
		public string zqjsje
		{
			set{ _zqjsje=value;}
			get{return _zqjsje;}
		}
		public string qtskfssm
		{
			set{ _qtskfssm=value;}
			get{return _qtskfssm;}
		}
		public string htydgdskrq
		{
			set{ _htydgdskrq=value;}
			get{return _htydgdskrq;}
		}
		public string htydgdskje
		{
			set{ _htydgdskje=value;}
			get{return _htydgdskje;}
		}
		public string lrrq
		{
			set{ _lrrq=value;}
			get{return _lrrq;}
		}
		public string xgrq
		{
			set{ _xgrq=value;}
			get{return _xgrq;}
		}
		#endregion Model

	}
}
