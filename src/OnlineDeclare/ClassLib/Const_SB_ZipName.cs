/*
 * Holds one string constant per declaration kind, each following the same pattern: SB_, then three
 * letters, then the fixed text _NSRSBH_DATETIME.
 */
namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    //和文件名相匹配
    public class Const_SB_ZipName
    {
        //增值税
        public const string OD_ZZ_YBNSR = "SB_YGZ_NSRSBH_DATETIME";
        /// <summary>
        /// The three-letter codes after SB_ are all distinct across the class, so a name part maps
        /// back to exactly one constant.
        /// </summary>
        public const string OD_ZZ_XGM = "SB_XGM_NSRSBH_DATETIME";
        public const string OD_ZZ_YJ = "SB_ZYJ_NSRSBH_DATETIME";

        //所得税
        public const string OD_SD_NB = "SB_SNB_NSRSBH_DATETIME";  //年汇缴
        public const string OD_SD_JB = "SB_SJB_NSRSBH_DATETIME";  //季预缴
        public const string OD_SD_GDZC = "SB_SDG_NSRSBH_DATETIME";  //固定资产加速折旧

        /// <summary>
        /// Unlike its neighbours, this constant has no category comment above it.
        /// </summary>
        public const string OD_CWBB = "SB_CWB_NSRSBH_DATETIME";

        //消费税
        public const string OD_XFS = "SB_XFS_NSRSBH_DATETIME";

        //文化事业
        public const string OD_WHSY = "SB_WHS_NSRSBH_DATETIME";

        //文化科技
        public const string OD_WHKJ = "SB_WHK_NSRSBH_DATETIME";

        //房屋出租报告表
        public const string OD_FQDZ = "SB_FQD_NSRSBH_DATETIME";

        //分支机构
        public const string OD_SD_FZJG = "SB_FZJ_NSRSBH_DATETIME";
    }
}
