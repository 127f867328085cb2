/*
 * Serializable record with two decimal amounts that start at 0, two string dates that start empty
 * and six string codes that start null. Each is exposed by a property that just reads or writes
 * its field.
 */
namespace Pelbevio.eTax.Fpyy.Model
{
	using System;

	[Serializable]
	public class FP_FPYJGDLSB
	{
		#region 私有字段

		/// <summary>
		/// A default of 0 means an amount that was never set cannot be told apart from a real zero.
		/// </summary>
		private decimal _kpse = 0;
		private string _id;
		private string _fpzl_dm;
		private string _fp_dm;
		private string _fp_hm;
		private decimal _kpje = 0;
		/// <summary>
		/// The empty-string defaults let callers read KPRQQ and KPRQZ without a null check.
		/// </summary>
		private string _kprqq ="";
		private string _kprqz ="";
		private string _fpkjqk_dm;
		private string _fpyjjg_dm;

		#endregion


		public FP_FPYJGDLSB()
		{
		}

		#region 类的属性、方法定义

		public decimal KPSE
		{
            get { return _kpse; }
			set{_kpse = value;}
		}
		public string ID
		{
			get{return _id;}
			set {_id = value;}
		}
		public string FPZL_DM
		{
			get {return _fpzl_dm;}
			set {_fpzl_dm = value;}
		}
		public string FP_DM
		{
			get {return _fp_dm;}
			set {_fp_dm = value;}
		}
		public string FP_HM
		{
			get {return _fp_hm;}
			set{_fp_hm = value;}
		}
		public decimal KPJE 
		{
			get {return _kpje ;}
			set {_kpje = value ;}
		}
		public string KPRQQ
		{
			get {return _kprqq ;}
            set{_kprqq = value;}
		}
		public string KPRQZ
		{
			get {return _kprqz;}
			set {_kprqz = value;}
		}
		public string FPKJQK_DM
		{
			get {return _fpkjqk_dm;}
			set {_fpkjqk_dm = value ;}
		}
		public string FPYJJG_DM
		{
			get {return _fpyjjg_dm ;}
			set {_fpyjjg_dm = value ;}
		}
        #endregion

        public void set_KPRQ(string ss)
        {
            
        }
    }
}
