/*
 * Event data pairing a list view cell with a string value, both held in plain settable properties.
 */
using System;

namespace Pelbevio.eTax.OnlineVerify.ClassLib
{
	public class EditableListViewSubmittingEventArgs : EventArgs
	{
		private OV_ListViewCell cell;

		private string value;

		public OV_ListViewCell Cell
		{
			get
			{
				return this.cell;
			}
			set
			{
				this.cell = value;
			}
		}

		/// <summary>
		/// Stores any string, including null, without checking it.
		/// </summary>
		public string Value
		{
			get
			{
				return this.value;
			}
			set
			{
				this.value = value;
			}
		}
	}
}
