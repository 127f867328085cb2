/*
 * Holds one vehicle row of a vehicle tax declaration: identifying strings such as plate,
 * identification and engine numbers, descriptive type and fuel strings, and three non-nullable
 * decimal measurements. Each property only stores or returns its field, so no tax is worked out
 * here and no identifier format is checked.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model{
	[System.Serializable]
	public class VehicleTaxDeclaration
	{
		#region 变量声明
		private int _bxh;
		private int _lc;
		private string _hphm;
		private string _clsbh;
		private string _cllx;
		private string _ppxh;
		private string _fdjhm;
		/// <summary>
		/// RegistrationDate is a string, not a DateTime, so it is kept exactly as entered and never
		/// parsed.
		/// </summary>
		private string _djrq;
		private string _syxz;
		private string _rlzl;
		/// <summary>
		/// Measurements start at 0, so an unset displacement, seat count or weight reads as 0;
		/// RatedPassengerCount is decimal and so accepts fractional values like 4.5 without error.
		/// </summary>
		private decimal _pql=0;
		private decimal _hdzk=0;
		private decimal _zbzl=0;
		/// <summary>
		/// Remark is free text that may be null.
		/// </summary>
		private string _bs;
		#endregion

		#region 对象成员



		/// <summary>
		/// SerialNumber
		/// </summary>
		public int SerialNumber
		{
			get{return _bxh;}
			set{_bxh=value;}
		}

		/// <summary>
		/// LineNumber
		/// </summary>
		public int LineNumber
		{
			get{return _lc;}
			set{_lc=value;}
		}

		/// <summary>
		/// PlateNumber
		/// </summary>
		public string PlateNumber
		{
			get{return _hphm;}
			set{_hphm=value;}
		}

		/// <summary>
		/// VehicleIdentificationNumber
		/// </summary>
		public string VehicleIdentificationNumber
		{
			get{return _clsbh;}
			set{_clsbh=value;}
		}

		/// <summary>
		/// VehicleType
		/// </summary>
		public string VehicleType
		{
			get{return _cllx;}
			set{_cllx=value;}
		}

		/// <summary>
		/// BrandModel
		/// </summary>
		public string BrandModel
		{
			get{return _ppxh;}
			set{_ppxh=value;}
		}

		/// <summary>
		/// EngineNumber
		/// </summary>
		public string EngineNumber
		{
			get{return _fdjhm;}
			set{_fdjhm=value;}
		}

		/// <summary>
		/// RegistrationDate
		/// </summary>
		public string RegistrationDate
		{
			get{return _djrq;}
			set{_djrq=value;}
		}

		/// <summary>
		/// OwnershipType
		/// </summary>
		public string OwnershipType
		{
			get{return _syxz;}
			set{_syxz=value;}
		}

		/// <summary>
		/// FuelType
		/// </summary>
		public string FuelType
		{
			get{return _rlzl;}
			set{_rlzl=value;}
		}

		/// <summary>
		/// EngineDisplacement
		/// </summary>
		public decimal EngineDisplacement
		{
			get{return _pql;}
			set{_pql=value;}
		}

		/// <summary>
		/// RatedPassengerCount
		/// </summary>
		public decimal RatedPassengerCount
		{
			get{return _hdzk;}
			set{_hdzk=value;}
		}

		/// <summary>
		/// CurbWeight
		/// </summary>
		public decimal CurbWeight
		{
			get{return _zbzl;}
			set{_zbzl=value;}
		}

		/// <summary>
		/// Remark
		/// </summary>
		public string Remark
		{
			get{return _bs;}
			set{_bs=value;}
		}
		#endregion
	}
}
