/*
 * Holds two string values in a serializable class named CancelRegOtherDocument, with properties
 * that only store and return their fields.
 */
using System;
using System.Runtime.CompilerServices;

namespace Pelbevio.eTax.TaxManagement.Model
{
	[Serializable]
	public class CancelRegOtherDocument
	{
		private string _sjtaswzlzl;

		private string _sjqtswzlsl;

		public string sjtaswzlzl
		{
			get
			{
				return this._sjtaswzlzl;
			}
			set
			{
				this._sjtaswzlzl = value;
			}
		}

		public string sjqtswzlsl
		{
			get
			{
				return this._sjqtswzlsl;
			}
			set
			{
				this._sjqtswzlsl = value;
			}
		}

		/// <summary>
		/// Leaves both fields null.
		/// </summary>
		public CancelRegOtherDocument()
		{
		}
	}
}
