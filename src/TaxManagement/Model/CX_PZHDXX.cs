/*
 * Carries eight string values as a serializable record of pass-through properties; setters store
 * whatever they receive, including null or empty strings, and getters return it unchanged.
 */
using System;
using System.Runtime.CompilerServices;

namespace Pelbevio.eTax.TaxManagement.Model
{
	[Serializable]
	public class CX_PZHDXX
	{
		private string _xh;

		private string _fpzldm;

		private string _fpzlmc;

		private string _dffpzgkpxe;

		private string _myzggpsl;

		private string _mczggpsl;

		private string _cpzgsl;

		private string _fpgpfs;

		public string XH
		{
			get
			{
				return this._xh;
			}
			set
			{
				this._xh = value;
			}
		}

		public string FPZLDM
		{
			get
			{
				return this._fpzldm;
			}
			set
			{
				this._fpzldm = value;
			}
		}

		public string FPZLMC
		{
			get
			{
				return this._fpzlmc;
			}
			set
			{
				this._fpzlmc = value;
			}
		}

		/// <summary>
		/// Held as a string like the rest, so no numeric parsing, range check or rounding happens
		/// here; an empty string stays empty rather than becoming zero.
		/// </summary>
		public string DFFPZGKPXE
		{
			get
			{
				return this._dffpzgkpxe;
			}
			set
			{
				this._dffpzgkpxe = value;
			}
		}

		public string MYZGGPSL
		{
			get
			{
				return this._myzggpsl;
			}
			set
			{
				this._myzggpsl = value;
			}
		}

		public string MCZGGPSL
		{
			get
			{
				return this._mczggpsl;
			}
			set
			{
				this._mczggpsl = value;
			}
		}

		public string CPZGSL
		{
			get
			{
				return this._cpzgsl;
			}
			set
			{
				this._cpzgsl = value;
			}
		}

		public string FPGPFS
		{
			get
			{
				return this._fpgpfs;
			}
			set
			{
				this._fpgpfs = value;
			}
		}

		/// <summary>
		/// Leaves all eight fields null.
		/// </summary>
		public CX_PZHDXX()
		{
		}
	}
}
