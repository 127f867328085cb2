/*
 * Holds one record with a file name, a status string, an operation time and two further strings,
 * as a serializable property bag with no logic.
 */
using System;
namespace Pelbevio.eTax.OnlineVerify.Model
{
	/// <summary>
	/// 认证数据包文件
	/// </summary>
	[Serializable]
	public class OV_FileManager
	{
		public OV_FileManager()
		{}
		#region Model
		private string _filename;
		private string _filestatus;
		/// <summary>
		/// DateTime is a value type, so OperatetTime reads as DateTime.MinValue until set, while
		/// the string fields read as null.
		/// </summary>
		private DateTime _operatettime;
		private string _czy;
		private string _nsh;
		/// <summary>
		/// FileName
		/// </summary>
		public string FileName
		{
			set{ _filename=value;}
			get{return _filename;}
		}
		/// <summary>
		/// FileStatus
		/// </summary>
		public string FileStatus
		{
			set{ _filestatus=value;}
			get{return _filestatus;}
		}
		/// <summary>
		/// OperatetTime
		/// </summary>
		public DateTime OperatetTime
		{
			set{ _operatettime=value;}
			get{return _operatettime;}
		}
		/// <summary>
		/// CZY
		/// </summary>
		public string CZY
		{
			set{ _czy=value;}
			get{return _czy;}
		}
		/// <summary>
		/// NSH
		/// </summary>
		public string NSH
		{
			set{ _nsh=value;}
			get{return _nsh;}
		}
		#endregion Model

	}
}
