/*
 * Holds one row of figures as a mutable, serializable object: two int keys, two strings and twelve
 * decimal amounts, each read and written through a get/set property over a private field. No
 * property validates, rounds or derives a value, so callers fill and check every value themselves.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// 实体类VatHoldingCompanyAllocationSchedule 。
	/// </summary>
	[Serializable]
	public class OD_ZZ_Hznsqyfpb2
	{
		/// <summary>
		/// The empty constructor leaves each decimal at 0, the two strings null and both ints 0
		/// until a caller sets them.
		/// </summary>
		public OD_ZZ_Hznsqyfpb2()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _fzjgnsrsbh;
		private string _fzjgmc;
		/// <summary>
		/// The explicit =0 on each decimal matches the C# default, so a new instance reads 0 for
		/// every amount.
		/// </summary>
		private decimal _fzjgybhwjlwxssr=0;
		private decimal _fzjgybhwjlwjzjtxssr=0;
		private decimal _fzjgysfwxssr=0;
		private decimal _fzjgysfwjzjtxssr=0;
		/// <summary>
		/// No setter touches another property, so the XSSR, FPBL and FPSE groups stay independent.
		/// Any relation among them is kept only by the code that sets them.
		/// </summary>
		private decimal _fzjgybhwjlwfpbl=0;
		private decimal _fzjgybhwjlwjzjtfpbl=0;
		private decimal _fzjgysfwfpbl=0;
		private decimal _fzjgysfwjzjtfpbl=0;
		private decimal _fzjgybhwjlwfpse=0;
		private decimal _fzjgybhwjlwjzjtfpse=0;
		private decimal _fzjgysfwfpse=0;
		private decimal _fzjgysfwjzjtfpse=0;
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		public int LC
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		/// <summary>
		/// FZJGNSRSBH and FZJGMC accept any string, including null or empty, with no length or
		/// format check.
		/// </summary>
		public string FZJGNSRSBH
		{
			set{ _fzjgnsrsbh=value;}
			get{return _fzjgnsrsbh;}
		}
		public string FZJGMC
		{
			set{ _fzjgmc=value;}
			get{return _fzjgmc;}
		}
		public decimal FZJGYBHWJLWXSSR
		{
			set{ _fzjgybhwjlwxssr=value;}
			get{return _fzjgybhwjlwxssr;}
		}
		public decimal FZJGYBHWJLWJZJTXSSR
		{
			set{ _fzjgybhwjlwjzjtxssr=value;}
			get{return _fzjgybhwjlwjzjtxssr;}
		}
		public decimal FZJGYSFWXSSR
		{
			set{ _fzjgysfwxssr=value;}
			get{return _fzjgysfwxssr;}
		}
		public decimal FZJGYSFWJZJTXSSR
		{
			set{ _fzjgysfwjzjtxssr=value;}
			get{return _fzjgysfwjzjtxssr;}
		}
		public decimal FZJGYBHWJLWFPBL
		{
			set{ _fzjgybhwjlwfpbl=value;}
			get{return _fzjgybhwjlwfpbl;}
		}
		public decimal FZJGYBHWJLWJZJTFPBL
		{
			set{ _fzjgybhwjlwjzjtfpbl=value;}
			get{return _fzjgybhwjlwjzjtfpbl;}
		}
		public decimal FZJGYSFWFPBL
		{
			set{ _fzjgysfwfpbl=value;}
			get{return _fzjgysfwfpbl;}
		}
		public decimal FZJGYSFWJZJTFPBL
		{
			set{ _fzjgysfwjzjtfpbl=value;}
			get{return _fzjgysfwjzjtfpbl;}
		}
		public decimal FZJGYBHWJLWFPSE
		{
			set{ _fzjgybhwjlwfpse=value;}
			get{return _fzjgybhwjlwfpse;}
		}
		public decimal FZJGYBHWJLWJZJTFPSE
		{
			set{ _fzjgybhwjlwjzjtfpse=value;}
			get{return _fzjgybhwjlwjzjtfpse;}
		}
		public decimal FZJGYSFWFPSE
		{
			set{ _fzjgysfwfpse=value;}
			get{return _fzjgysfwfpse;}
		}
		public decimal FZJGYSFWJZJTFPSE
		{
			set{ _fzjgysfwjzjtfpse=value;}
			get{return _fzjgysfwjzjtfpse;}
		}
		#endregion Model

	}
}
