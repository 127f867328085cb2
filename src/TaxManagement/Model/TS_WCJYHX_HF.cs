/*
 * Serializable holder of eight string values, each passed through a property unchanged and null
 * until assigned.
 */
using System;
namespace Pelbevio.eTax.TaxManagement.Model
{
	/// <summary>
	/// TS_WCJYHX_HF:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class TS_WCJYHX_HF
	{
		public TS_WCJYHX_HF()
		{}
		#region Model
		private string _mc;
		private string _sl;
		/// <summary>
		/// _yjje, _zkje, _dkje and _ybtje are stored as text, and nothing here computes one from
		/// another, so keeping them consistent is up to whoever sets them.
		/// </summary>
		private string _yjje;
		private string _sjht;
		private string _zkje;
		private string _dkje;
		private string _ybtje;
		/// <summary>
		/// hwuuid also names a property on SW_SX_KQYBYDJ_HWXX, but nothing in this class refers to
		/// that type.
		/// </summary>
		private string _hwuuid;
		public string mc
		{
			set{ _mc=value;}
			get{return _mc;}
		}
		public string sl
		{
			set{ _sl=value;}
			get{return _sl;}
		}
		public string yjje
		{
			set{ _yjje=value;}
			get{return _yjje;}
		}
		public string sjht
		{
			set{ _sjht=value;}
			get{return _sjht;}
		}
		public string zkje
		{
			set{ _zkje=value;}
			get{return _zkje;}
		}
		public string dkje
		{
			set{ _dkje=value;}
			get{return _dkje;}
		}
		public string ybtje
		{
			set{ _ybtje=value;}
			get{return _ybtje;}
		}
		public string hwuuid
		{
			set{ _hwuuid=value;}
			get{return _hwuuid;}
		}
		#endregion Model

	}
}
