namespace Pelbevio.eTax.TaxManagement.Model
{
	/// <summary>
	/// CX_ZSXM.cs
	/// 类 名： CX_ZSXM
	/// </summary>
	[System.Serializable]
	public class CX_ZSXM
	{
		/// <summary>
		/// ZSXM, ZSPM and ZSZM are independent strings, and nothing here checks that a sub-item
		/// code belongs to its item code.
		/// </summary>
		public CX_ZSXM()
		{}
		#region Model
		private string _zsxm;
		private string _zspm;
        private string _zszm;
		/// <summary>
		/// 征收项目代码
		/// </summary>		
		public string ZSXM
		{
			set{ _zsxm=value;}
			get{return _zsxm;}
		}
		/// <summary>
		/// 征收品目代码
		/// </summary>		
		public string ZSPM
		{
			set{ _zspm=value;}
			get{return _zspm;}
		}
        /// <summary>
        /// 征收子目代码
        /// </summary>		
        public string ZSZM
        {
            // The sub-item code starts as null, unlike codes that are given an empty-string
            // initializer in some other classes.
            set { _zszm = value; }
            get { return _zszm; }
        }
		#endregion Model

	}
}
