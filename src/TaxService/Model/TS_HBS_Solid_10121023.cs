/*
 * Collects one save batch for three detail tables and one main record. For each of the GTFW, FZSS
 * and JSWT row types there are separate lists of rows to add, update and delete, plus a single
 * MAIN object. Every list and the main object are created when an instance is constructed, so a
 * new instance reads as an empty batch with nothing to add, change or remove.
 */
using System.Collections.Generic;

namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// There is no constructor logic; the field initializers alone set up the empty lists and the
    /// main object, and callers fill and read these public fields directly.
    /// </summary>
    public class TS_HBS_Solid_10121023
    {
        /// <summary>
        /// 新增国土房屋表数据
        /// </summary>
        public List<TS_HBS_10121023_GTFW> Addlist_hbs_10121023_gtfw = new List<TS_HBS_10121023_GTFW>();
        /// <summary>
        /// 修改国土房屋表的数据
        /// </summary>
        public List<TS_HBS_10121023_GTFW> Updatelist_hbs_10121023_gtfw = new List<TS_HBS_10121023_GTFW>();
        /// <summary>
        /// 删除国土房屋表的数据
        /// </summary>
        public List<TS_HBS_10121023_GTFW> Deletelist_hbs_10121023_gtfw = new List<TS_HBS_10121023_GTFW>();
        /// <summary>
        /// 新增共有方式表
        /// </summary>
        public List<TS_HBS_10121023_FZSS> Addlist_hbs_10121023_fzss = new List<TS_HBS_10121023_FZSS>();
        /// <summary>
        /// 修改共有方式表
        /// </summary>
        public List<TS_HBS_10121023_FZSS> Updatelist_hbs_10121023_fzss = new List<TS_HBS_10121023_FZSS>();
        /// <summary>
        /// 删除共有方式表
        /// </summary>
        public List<TS_HBS_10121023_FZSS> Deletelist_hbs_10121023_fzss = new List<TS_HBS_10121023_FZSS>();
        /// <summary>
        /// 新增减免税表
        /// </summary>
        public List<TS_HBS_10121023_JSWT> Addlist_hbs_10121023_jswt = new List<TS_HBS_10121023_JSWT>();
        /// <summary>
        /// 修改减免税表
        /// </summary>
        public List<TS_HBS_10121023_JSWT> Updatelist_hbs_10121023_jswt = new List<TS_HBS_10121023_JSWT>();
        /// <summary>
        /// 删除减免税表
        /// </summary>
        public List<TS_HBS_10121023_JSWT> Deletelist_hbs_10121023_jswt = new List<TS_HBS_10121023_JSWT>();
        /// <summary>
        /// 主表
        /// </summary>
        public TS_HBS_10121023_MAIN objhbs_10121023_main = new TS_HBS_10121023_MAIN();

    }
}
