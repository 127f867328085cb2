using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// LandTaxDeclaration:实体类
	/// </summary>
	[Serializable]
	public class LandTaxDeclaration
	{
		public LandTaxDeclaration()
		{}
		#region Model
		private string _zsxmdm;
		private string _zspmdm;
		private string _zszmdm;
		private string _yssr;
		private string _hbsr;
		private string _stxssr;
		private string _swsrjqtsr;
		private string _yzl;
		private string _ynse;
		private string _yjse;
		private string _ybtse;
		/// <summary>
		/// zsxmDm
		/// </summary>
		public string zsxmDm
		{
			set{ _zsxmdm=value;}
			get{return _zsxmdm;}
		}
		/// <summary>
		/// zspmDm
		/// </summary>
		public string zspmDm
		{
			set{ _zspmdm=value;}
			get{return _zspmdm;}
		}
		/// <summary>
		/// zszmDm
		/// </summary>
		public string zszmDm
		{
			set{ _zszmdm=value;}
			get{return _zszmdm;}
		}
		/// <summary>
		/// yssr
		/// </summary>
		public string yssr
		{
			set{ _yssr=value;}
			get{return _yssr;}
		}
		/// <summary>
		/// hbsr
		/// </summary>
		public string hbsr
		{
			set{ _hbsr=value;}
			get{return _hbsr;}
		}
		/// <summary>
		/// stxssr
		/// </summary>
		public string stxssr
		{
			set{ _stxssr=value;}
			get{return _stxssr;}
		}
		/// <summary>
		/// swsrjqtsr
		/// </summary>
		public string swsrjqtsr
		{
			set{ _swsrjqtsr=value;}
			get{return _swsrjqtsr;}
		}
		/// <summary>
		/// yzl
		/// </summary>
		public string yzl
		{
			set{ _yzl=value;}
			get{return _yzl;}
		}
		/// <summary>
		/// ynse
		/// </summary>
		public string ynse
		{
			set{ _ynse=value;}
			get{return _ynse;}
		}
		/// <summary>
		/// yjse
		/// </summary>
		public string yjse
		{
			set{ _yjse=value;}
			get{return _yjse;}
		}
		/// <summary>
		/// ybtse
		/// </summary>
		public string ybtse
		{
			set{ _ybtse=value;}
			get{return _ybtse;}
		}
		#endregion Model
	}
}
