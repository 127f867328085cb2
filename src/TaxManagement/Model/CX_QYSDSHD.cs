/*
 * Serializable data holder of seventeen string values, A1 through A17. Each value is read and
 * written through a same-named property that stores it in its own private field, with no checks or
 * conversion. The constructor assigns nothing, so every value on a new instance is null until a
 * caller sets it.
 */
using System;
namespace Pelbevio.eTax.TaxManagement.Model
{
	/// <summary>
	/// CX_QYSDSHD:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class CX_QYSDSHD
	{
		/// <summary>
		/// No setup happens here, so callers fill the properties after construction.
		/// </summary>
		public CX_QYSDSHD()
		{}
		#region Model
		/// <summary>
		/// The class is marked Serializable, so runtime serialization writes these private fields
		/// by name. Renaming one changes the serialized form even if the public property keeps its
		/// name.
		/// </summary>
		private string _A1;
		private string _A2;
		private string _A3;
		private string _A4;
		private string _A5;
		private string _A6;
		private string _A7;
		private string _A8;
		private string _A9;
		private string _A10;
		private string _A11;
		private string _A12;
		private string _A13;
		private string _A14;
		private string _A15;
		private string _A16;
		private string _A17;
		public string A1
		{
			set{ _A1=value;}
			get{return _A1;}
		}
		public string A2
		{
			set{ _A2=value;}
			get{return _A2;}
		}
		public string A3
		{
			set{ _A3=value;}
			get{return _A3;}
		}
		public string A4
		{
			set{ _A4=value;}
			get{return _A4;}
		}
		public string A5
		{
			set{ _A5=value;}
			get{return _A5;}
		}
		public string A6
		{
			set{ _A6=value;}
			get{return _A6;}
		}
		public string A7
		{
			set{ _A7=value;}
			get{return _A7;}
		}
		public string A8
		{
			set{ _A8=value;}
			get{return _A8;}
		}
		public string A9
		{
			set{ _A9=value;}
			get{return _A9;}
		}
		public string A10
		{
			set{ _A10=value;}
			get{return _A10;}
		}
		public string A11
		{
			set{ _A11=value;}
			get{return _A11;}
		}
		public string A12
		{
			set{ _A12=value;}
			get{return _A12;}
		}
		public string A13
		{
			set{ _A13=value;}
			get{return _A13;}
		}
		public string A14
		{
			set{ _A14=value;}
			get{return _A14;}
		}
		public string A15
		{
			set{ _A15=value;}
			get{return _A15;}
		}
		public string A16
		{
			set{ _A16=value;}
			get{return _A16;}
		}
		public string A17
		{
			set{ _A17=value;}
			get{return _A17;}
		}
		#endregion Model

	}
}
