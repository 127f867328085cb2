namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_BB_DM_QYJTDM:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class EnterpriseGroupCode
	{
		/// <summary>
		/// This class has no Serializable attribute, unlike the other models, so binary
		/// serialization of it fails.
		/// </summary>
		public EnterpriseGroupCode()
		{}
		#region Model
		/// <summary>
		/// All columns are strings, including the record id, so ids are compared as text and not as
		/// numbers.
		/// </summary>
		private string _QYJTDM;
		private string _QYJTMC;
        private string _ID;
        /// <summary>
        /// The spare columns have no meaning in this class.
        /// </summary>
        private string _BY1;
        private string _BY2;
        private string _BY3;
		/// <summary>
		/// QYJTDM
		/// </summary>
		public string GroupCode
		{
            set { _QYJTDM = value; }
            get { return _QYJTDM; }
		}
		/// <summary>
		/// QYJTMC
		/// </summary>
		public string GroupName
		{
			set{ _QYJTMC=value;}
			get{return _QYJTMC;}
		}
		/// <summary>
		/// ID
		/// </summary>
		public string RecordId
		{
			set{ _ID=value;}
			get{return _ID;}
		}
		/// <summary>
		/// BY1
		/// </summary>
		public string Spare1
		{
			set{ _BY1=value;}
			get{return _BY1;}
		}
		/// <summary>
		/// BY2
		/// </summary>
		public string Spare2
		{
			set{ _BY2=value;}
			get{return _BY2;}
		}
		/// <summary>
		/// BY3
		/// </summary>
		public string Spare3
		{
			set{ _BY3=value;}
			get{return _BY3;}
		}
		#endregion Model

	}
}
