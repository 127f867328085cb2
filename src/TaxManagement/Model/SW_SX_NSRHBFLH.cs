/*
 * Holds seven string values for one record in a mutable, serializable object whose type name is
 * MergerResultingTaxpayer rather than the file's name. Every property is a plain pass-through to
 * the private field declared just above it, so values start as null and are not validated.
 */
namespace Pelbevio.eTax.TaxManagement.Model
{
    /// <summary>
    /// SW_SX_NSRHBFLH.cs
    ///
    /// 功 能： N/A
    /// 类 名： SW_SX_NSRHBFLH
    /// </summary>
    [System.Serializable]
    public class MergerResultingTaxpayer
    {
        public MergerResultingTaxpayer()
        { }
        #region Model
        /// <summary>
        /// Serializable formatters persist these private fields by name; renaming one changes the
        /// stored form.
        /// </summary>
        private string _nsrmc;
        public string nsrmc
        {
            set { _nsrmc = value; }
            get { return _nsrmc; }
        }

        private string _nsrsbh;
        /// <summary> 
        /// 纳税人识别号 
        /// </summary>
        public string nsrsbh
        {
            set { _nsrsbh = value; }
            get { return _nsrsbh; }
        }

        private string _fzr;
        /// <summary> 
        /// 负责人 
        /// </summary>
        public string fzr
        {
            set { _fzr = value; }
            get { return _fzr; }
        }

        private string _scjydz;
        /// <summary> 
        /// 生产经营地址 
        /// </summary>
        public string scjydz
        {
            set { _scjydz = value; }
            get { return _scjydz; }
        }

        private string _bglx;
        /// <summary> 
        /// 变更类型 
        /// </summary>
        public string bglx
        {
            set { _bglx = value; }
            get { return _bglx; }
        }

        private string _bz;
        /// <summary> 
        /// 备注 
        /// </summary>
        public string bz
        {
            set { _bz = value; }
            get { return _bz; }
        }
        /// <summary>
        /// 登记序号
        /// </summary>		
        private string _djxh;
        /// <summary>
        /// The summary just above is attached to the private field _djxh rather than to this
        /// property, so documentation tools show nothing for djxh.
        /// </summary>
        public string djxh
        {
            set { _djxh = value; }
            get { return _djxh; }
        }
        #endregion Model

    }
}
