/*
 * Holds one row of an accounting supplement as plain state: each public property reads and writes
 * one private field with no checks, so null, negative or out-of-range values are kept exactly as
 * assigned.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model{
	/// <summary>
	/// [Serializable] lets field-based serializers such as BinaryFormatter persist the private
	/// fields by name, so renaming a field changes the stored form.
	/// </summary>
	[System.Serializable]
	public class AccountingSupplement
	{
		#region 变量声明
		private int _bxh;
		private int _lc;
		/// <summary>
		/// The two flags are int? so an unanswered flag stays null, distinct from an entered 0.
		/// </summary>
		private int? _bndczfxycyfsyxycg300;
		private int? _cbftxybgzzqk400;
		private string _Fjsm300;
		private string _Fjsm400;
		/// <summary>
		/// Reserved strings start null and are passed through unchanged.
		/// </summary>
		private string _By1;
		private string _By2;
		private string _By3;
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
		/// AccountingChangeFlag
		/// </summary>
		public int? AccountingChangeFlag
		{
			get{return _bndczfxycyfsyxycg300;}
			set{_bndczfxycyfsyxycg300=value;}
		}

		/// <summary>
		/// ReportingStatusFlag
		/// </summary>
		public int? ReportingStatusFlag
		{
			get{return _cbftxybgzzqk400;}
			set{_cbftxybgzzqk400=value;}
		}

		/// <summary>
		/// AttachmentDescription300
		/// </summary>
		public string AttachmentDescription300
		{
			get{return _Fjsm300;}
			set{_Fjsm300=value;}
		}

		/// <summary>
		/// AttachmentDescription400
		/// </summary>
		public string AttachmentDescription400
		{
			get{return _Fjsm400;}
			set{_Fjsm400=value;}
		}

		/// <summary>
		/// Reserved1
		/// </summary>
		public string Reserved1
		{
			get{return _By1;}
			set{_By1=value;}
		}

		/// <summary>
		/// Reserved2
		/// </summary>
		public string Reserved2
		{
			get{return _By2;}
			set{_By2=value;}
		}

		/// <summary>
		/// Reserved3
		/// </summary>
		public string Reserved3
		{
			get{return _By3;}
			set{_By3=value;}
		}
		#endregion
	}
}
