/*
 * Carries eleven string values in a serializable data holder. Each value is exposed through a
 * get/set property over a private field, with no checks or conversion. The System import supplies
 * the Serializable attribute, which lets field-based serializers write and read the object. All
 * values start as null from the empty constructor and are returned exactly as set.
 */
using System;

namespace Pelbevio.eTax.Fpyy.Model
{
	/// <summary>
	/// Model类：FP_HZ。
	/// </summary>
	[Serializable]
	public class FP_HZModel
	{
        /// <summary>
        /// Field-based serialization stores these private fields rather than the properties, so
        /// renaming one changes the serialized form.
        /// </summary>
        private string _sh;
        private string _djxh;
        private string _fpkjqkdm;
        private string _fpzldm;
        private string _fpdm;
        private string _rqq;
        private string _rqz;
        private string _fpqshm;
        private string _fpzzhm;
        private string _fpyjjgDm;
        private string _csdm;
        /// <summary>
        /// Sets nothing, so each field stays null until its property is assigned.
        /// </summary>
        public FP_HZModel()
        { }
        //sh
        public string Sh
        {
            set { _sh = value; }
            get { return _sh; }
        }
        //djxh
        public string Djxh
        {
            set { _djxh = value; }
            get { return _djxh; }
        }
        //fpkjqkdm
        public string Fpkjqkdm
        {
            set { _fpkjqkdm = value; }
            get { return _fpkjqkdm; }
        }
        //fpzldm
        public string Fpzldm
        {
            set { _fpzldm = value; }
            get { return _fpzldm; }
        }
        //fpdm
        public string Fpdm
        {
            set { _fpdm = value; }
            get { return _fpdm; }
        }
        //rqq
        public string Rqq
        {
            set { _rqq = value; }
            get { return _rqq; }
        }
        //rqz
        public string Rqz
        {
            set { _rqz = value; }
            get { return _rqz; }
        }
        //fpqshm
        public string Fpqshm
        {
            set { _fpqshm = value; }
            get { return _fpqshm; }
        }
        //fpzzhm
        public string Fpzzhm
        {
            set { _fpzzhm = value; }
            get { return _fpzzhm; }
        }
        //fpyjjgDm
        public string FpyjjgDm
        {
            set { _fpyjjgDm = value; }
            get { return _fpyjjgDm; }
        }
        //csdm
        public string Csdm
        {
            set { _csdm = value; }
            get { return _csdm; }
        }
	}
}
