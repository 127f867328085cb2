/*
 * Stores four int values beside a BXH key in one serializable record; the number suffixes in the
 * names add no behaviour.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SDSAN2017_A000000_2:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SDSAN2017_A000000_2
	{
		public OD_SDSAN2017_A000000_2()
		{}
		#region Model
		/// <summary>
		/// All five fields are int and default to 0, so a record that was never filled reads the
		/// same as one set to zero.
		/// </summary>
		private int _bxh;
		private int _fhbtzdynssx202;
		/// <summary>
		/// Because of [Serializable], stored data is tied to these private field names, and
		/// renaming one changes what binary serialization writes and reads.
		/// </summary>
		private int _fsqyczsx1204;
		private int _jsdynssx203;
		private int _tsxswclsx201;
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// FHBTZDYNSSX202
		/// </summary>
		public int FHBTZDYNSSX202
		{
			set{ _fhbtzdynssx202=value;}
			get{return _fhbtzdynssx202;}
		}
		/// <summary>
		/// FSQYCZSX1204
		/// </summary>
		public int FSQYCZSX1204
		{
			set{ _fsqyczsx1204=value;}
			get{return _fsqyczsx1204;}
		}
		/// <summary>
		/// JSDYNSSX203
		/// </summary>
		public int JSDYNSSX203
		{
			set{ _jsdynssx203=value;}
			get{return _jsdynssx203;}
		}
		/// <summary>
		/// TSXSWCLSX201
		/// </summary>
		public int TSXSWCLSX201
		{
			set{ _tsxswclsx201=value;}
			get{return _tsxswclsx201;}
		}
		#endregion Model

	}
}
