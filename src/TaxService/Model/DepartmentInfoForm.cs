/*
 * Holds one department entry: row serial, line number, two text fields, an optional decimal count
 * and the name of another entry. All values are stored through plain get and set properties.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// DepartmentInfoForm:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class TS_GL_G000000_2
    {
        public TS_GL_G000000_2()
        { }
        #region Model
        private int _bxh;
        private int _lc;
        private string _bmmc201;
        private string _bmlxdzjywfw202;
        /// <summary>
        /// As a decimal?, the count accepts fractions, negatives, and null when blank; nothing
        /// rounds or checks it.
        /// </summary>
        private decimal? _ygsl203;
        /// <summary>
        /// The parent is referenced only by name text. Renaming a department does not update the
        /// entries that point to it, and an unknown name is not detected.
        /// </summary>
        private string _syjbmmc204;
        /// <summary>
        /// 报送行号
        /// </summary>
        public int BXH
        {
            set { _bxh = value; }
            get { return _bxh; }
        }
        /// <summary>
        /// 类次
        /// </summary>
        public int LC
        {
            set { _lc = value; }
            get { return _lc; }
        }
        /// <summary>
        /// 部门名称
        /// </summary>
        public string BMMC201
        {
            set { _bmmc201 = value; }
            get { return _bmmc201; }
        }
        /// <summary>
        /// 部门业务范围
        /// </summary>
        public string BMLXDZJYWFW202
        {
            set { _bmlxdzjywfw202 = value; }
            get { return _bmlxdzjywfw202; }
        }
        /// <summary>
        /// 部门员工数量
        /// </summary>
        public decimal? YGSL203
        {
            set { _ygsl203 = value; }
            get { return _ygsl203; }
        }
        /// <summary>
        /// 上一级部门名称
        /// </summary>
        public string SYJBMMC204
        {
            set { _syjbmmc204 = value; }
            get { return _syjbmmc204; }
        }
        #endregion
    }
}
