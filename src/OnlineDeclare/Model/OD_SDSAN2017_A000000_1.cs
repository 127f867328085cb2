/*
 * Holds a BXH key plus three int values and one string value in a serializable record whose
 * properties store and return their fields without checks.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SDSAN2017_A000000_1:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SDSAN2017_A000000_1
	{
		public OD_SDSAN2017_A000000_1()
		{}
		#region Model
		/// <summary>
		/// Int fields default to 0, so an unset value reads the same as a stored zero; SSHYMXDM102
		/// defaults to null.
		/// </summary>
		private int _bxh;
		private int _cyrs104;
		private int _gjxzjzhy105;
		private string _sshymxdm102;
		/// <summary>
		/// ZCZE103 is an int, so only whole values within int range fit.
		/// </summary>
		private int _zcze103;
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// CYRS104
		/// </summary>
		public int CYRS104
		{
			set{ _cyrs104=value;}
			get{return _cyrs104;}
		}
		/// <summary>
		/// GJXZJZHY105
		/// </summary>
		public int GJXZJZHY105
		{
			set{ _gjxzjzhy105=value;}
			get{return _gjxzjzhy105;}
		}
		/// <summary>
		/// SSHYMXDM102
		/// </summary>
		public string SSHYMXDM102
		{
			set{ _sshymxdm102=value;}
			get{return _sshymxdm102;}
		}
		/// <summary>
		/// ZCZE103
		/// </summary>
		public int ZCZE103
		{
			set{ _zcze103=value;}
			get{return _zcze103;}
		}
		#endregion Model

	}
}
