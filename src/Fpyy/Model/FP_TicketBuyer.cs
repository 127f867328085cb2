/*
 * Serializable record of one ticket buyer with four text properties, each stored and returned
 * unchanged.
 */
using System;
namespace Pelbevio.eTax.Fpyy.Model
{
	/// <summary>
	/// 购票人
	/// </summary>
	[Serializable]
	public class FP_TicketBuyer
	{
		public FP_TicketBuyer()
		{}
		#region Model
		/// <summary>
		/// IDentityID has no format check, and IdentityType is separate text, so the pair is only
		/// as consistent as the caller sets it.
		/// </summary>
		private string _identityid;
		private string _name;
		private string _phone;
		private string _identitytype;
		/// <summary>
		/// IDentityID
		/// </summary>
		public string IDentityID
		{
			set{ _identityid=value;}
			get{return _identityid;}
		}
		/// <summary>
		/// Name
		/// </summary>
		public string Name
		{
			set{ _name=value;}
			get{return _name;}
		}
		/// <summary>
		/// Phone
		/// </summary>
		public string Phone
		{
			set{ _phone=value;}
			get{return _phone;}
		}
		/// <summary>
		/// IdentityType
		/// </summary>
		public string IdentityType
		{
			set{ _identitytype=value;}
			get{return _identitytype;}
		}
		#endregion Model

	}
}
