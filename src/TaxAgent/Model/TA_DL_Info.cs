/*
 * Holds one record as a serializable object. Each property reads or writes its private field
 * directly with no checks, so any value given, null strings included, is stored as is. QYDM is the
 * only field that starts with a non-default value.
 */
using System;

namespace Pelbevio.eTax.TaxAgent.Model
{
	/// <summary>
	/// The runtime serializer stores the private fields rather than the properties, so renaming or
	/// retyping a field changes the serialized form.
	/// </summary>
	[Serializable()]
    public class TA_DL_Info
	{
  		 
		private string _id;
		/// <summary>
		/// Every new instance starts at 23. Set QYDM when another value is needed.
		/// </summary>
		private int _qydm=23;//企业代码
		private int _type;//类型
		private string _zjmc;//证件名称
		private string _zjhm;//证件号码
		private int _gssl;//股数
		private string _telno;//电话
		private string _address;//地址
		private string _ext1;//扩展一
		private string _ext2;//扩展二
		private string _ext3;//扩展三
		private string _ext4;//扩展四
		private string _ext5;//扩展五
        public TA_DL_Info()
        {
        }
		public string ID
		{
			set{ _id=value;}
			get{return _id;}
		}
        public int QYDM
        {
            set { _qydm = value; }
            get { return _qydm; }
        }
		public int Type
		{
			set{ _type=value;}
			get{return _type;}
		}
		public string ZJMC
		{
			set{ _zjmc=value;}
			get{return _zjmc;}
		}
		public string ZJHM
		{
			set{ _zjhm=value;}
			get{return _zjhm;}
		}
		public int GSSL
		{
			set{ _gssl=value;}
			get{return _gssl;}
		}
		public string TelNo
		{
			set{ _telno=value;}
			get{return _telno;}
		}
		public string Address
		{
			set{ _address=value;}
			get{return _address;}
		}
		public string Ext1
		{
			set{ _ext1=value;}
			get{return _ext1;}
		}
		public string Ext2
		{
			set{ _ext2=value;}
			get{return _ext2;}
		}
		public string Ext3
		{
			set{ _ext3=value;}
			get{return _ext3;}
		}
		public string Ext4
		{
			set{ _ext4=value;}
			get{return _ext4;}
		}
		public string Ext5
		{
			set{ _ext5=value;}
			get{return _ext5;}
		}
    }
}
