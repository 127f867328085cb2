/*
 * Carries one record of nine string values, each kept in a private field and exposed through a
 * get/set property with no checks or conversion.
 */
namespace Pelbevio.eTax.Common.Model
{
    public  class Kfxx
    {
        /// <summary>
        /// The empty constructor leaves every field null, so readers must expect null until each
        /// setter has run.
        /// </summary>
        public Kfxx()
		{}
		#region Model
		/// <summary>
		/// These backing fields are read and written only through their matching properties below.
		/// </summary>
		private string _kfmxId;
		private string _kfmxName;
		private string _kfmxDq;
		private string _kfmxGw;
		private string _kfmxTencent;
		private string _kfmxSwjgdm;
		private string _kfmxPhone;
		private string _kfmxTelephone;
        private string _kfmxDz;
		/// <summary>
		/// Each setter stores the value as given, so null, empty strings and any length pass
		/// through unchanged.
		/// </summary>
		public string KfmxId
		{
			set{ _kfmxId=value;}
			get{return _kfmxId;}
		}
        public string KfmxName
		{
            set { _kfmxName = value; }
            get { return _kfmxName; }
		}
        public string KfmxDq
		{
            set { _kfmxDq = value; }
            get { return _kfmxDq; }
		}
        public string KfmxGw
		{
            set { _kfmxGw = value; }
            get { return _kfmxGw; }
		}
        public string KfmxTencent
		{
            set { _kfmxTencent = value; }
            get { return _kfmxTencent; }
		}
        public string KfmxSwjgdm
		{
            set { _kfmxSwjgdm = value; }
            get { return _kfmxSwjgdm; }
		}
        public string KfmxPhone
		{
            set { _kfmxPhone = value; }
            get { return _kfmxPhone; }
		}
        public string KfmxTelephone
		{
            set { _kfmxTelephone = value; }
            get { return _kfmxTelephone; }
		}   
        public string KfmxDz
        {
            set { _kfmxDz = value; }
            get { return _kfmxDz; }
        }
           
		#endregion Model
    }
}
