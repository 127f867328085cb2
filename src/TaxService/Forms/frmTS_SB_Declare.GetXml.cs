/*
 * Prepares financial-statement and declaration data for the declare form. GetXml loads an XML
 * template chosen from the company's financial category CW_LB and period flag CW_YJNBZ in
 * PublicInfo.Sys_Comp, then overwrites header fields by child position. CheckDate posts
 * credentials to a servlet whose path is read from wlpz.XML, and it accepts only a decompressed
 * reply that shows no lock and the same date as this machine. SDSAN_LoadTS_XMLFileInfo rebuilds
 * the form's XMLList of report definitions, Compress gzips text and encodes it as Base64, GetYJN
 * reads the period radios, and Get_xmlcode turns matching code entries from a local XML file into
 * a quoted list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Model;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.IO;
using Pelbevio.eTax.Common.Public;
using System.Xml;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Http4J;
using System.Data.SqlClient;
using System.Data;
using Microsoft.Win32;
using Ionic.Zip;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_SB_Declare : Form
    {
        //构造申报表XML文档
        public XmlDocument GetXml()
        {
            // The document is filled in place from a template file on disk rather than built node
            // by node, so the template supplies every element and GetXml only overwrites text at
            // fixed positions.
            XmlDocument xmldoc = new XmlDocument();
            string formname = GetSQ("财务报表");

            // strPath and strXmlFileName stay empty unless one of the CW_LB blocks below matches.
            // With no match, the later Path.Combine names only the CW template folder and no
            // template file, so Load has no file to read.
            string strPath = string.Empty;//路径
            string strXmlFileName = string.Empty;//XML文件名
            // Every branch below sets this to the same value, "09"; only the folder, tax-type code
            // and file name differ between categories.
            string strStatCode = string.Empty;//统计类型代码
            // This is written later into the third child of headAffix. Each category gets its own
            // three-digit code, from 911 for the current-enterprise report up to 945 for the last
            // block.
            string strTaxCode = string.Empty;//纳税类型代码
            //保险
            if (PublicInfo.Sys_Comp.CW_LB == 4)
            {
                // Each category block sets a subfolder, the shared stat code and its tax-type
                // code, then picks the template by CW_YJNBZ. The blocks test distinct CW_LB
                // values, so at most one of them runs; values 1 and 7 share a single block.
                strPath = "BX\\";
                strStatCode = "09";
                strTaxCode = "915";
                // Monthly and quarterly filings share one template, and the annual filing uses the
                // file with the NB suffix. For example, CW_LB 4 with a year period gives
                // BX\\taxML_2013CWBBJRQYBXLNB.xml.
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case (int)EnumMonthSeasonYear.Month:
                    case (int)EnumMonthSeasonYear.Season:
                        strXmlFileName = "taxML_2013CWBBJRQYBXL.xml";
                        break;
                    case (int)EnumMonthSeasonYear.Year:
                        strXmlFileName = "taxML_2013CWBBJRQYBXLNB.xml";
                        break;
                    default:
                        // An unrecognised period clears only the file name. The folder stays set,
                        // so the combined path ends at the category folder.
                        strXmlFileName = string.Empty;
                        break;
                }
            }
            //担保
            if (PublicInfo.Sys_Comp.CW_LB == 6)
            {
                strPath = "DB\\";
                strStatCode = "09";
                strTaxCode = "916";
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case (int)EnumMonthSeasonYear.Month:
                    case (int)EnumMonthSeasonYear.Season:
                        strXmlFileName = "taxML_2013CWBBJRQYDBL.xml";
                        break;
                    case (int)EnumMonthSeasonYear.Year:
                        strXmlFileName = "taxML_2013CWBBJRQYDBLNB.xml";
                        break;
                    default:
                        strXmlFileName = string.Empty;
                        break;
                }
            }
            //银行
            if (PublicInfo.Sys_Comp.CW_LB == 3)
            {
                strPath = "YH\\";
                strStatCode = "09";
                strTaxCode = "914";
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case (int)EnumMonthSeasonYear.Month:
                    case (int)EnumMonthSeasonYear.Season:
                        strXmlFileName = "taxML_2013CWBBJRQYYHL.xml";
                        break;
                    case (int)EnumMonthSeasonYear.Year:
                        strXmlFileName = "taxML_2013CWBBJRQYYHLNB.xml";
                        break;
                    default:
                        strXmlFileName = string.Empty;
                        break;
                }
            }
            //现企业
            if (PublicInfo.Sys_Comp.CW_LB == 1 || PublicInfo.Sys_Comp.CW_LB == 7)
            {
                //现企业
                if (this.radioXqyReport.Checked == true)
                {
                    // CW_LB 1 and 7 choose their template by radio button, not by category alone.
                    // If neither radio is checked, nothing in this block is set and the path stays
                    // empty.
                    strPath = "XQY\\";
                    strStatCode = "09";
                    strTaxCode = "911";
                    switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                    {
                        case (int)EnumMonthSeasonYear.Month:
                        case (int)EnumMonthSeasonYear.Season:
                            strXmlFileName = "taxML_2013CWBBXQY.xml";
                            break;
                        case (int)EnumMonthSeasonYear.Year:
                            strXmlFileName = "taxML_2013CWBBXQYNB.xml";
                            break;
                        default:
                            strXmlFileName = string.Empty;
                            break;
                    }
                }
                //现企业分支
                if (this.radioXqyfzReport.Checked == true)
                {
                    // The branch report uses a single template for every period, and CW_YJNBZ is
                    // not consulted. Because this test runs after the one above, it would decide
                    // the result if both radios were checked.
                    strPath = "FZ\\";
                    strStatCode = "09";
                    strTaxCode = "912";
                    strXmlFileName = "taxML_2013CWBBXQYFZ.xml";
                }
            }
            //一般企业
            if (PublicInfo.Sys_Comp.CW_LB == 0)
            {
                // This block is tested after the 1/7 block, but because every block compares
                // against a different value, the order of the blocks does not change the outcome.
                strPath = "YB\\";
                strStatCode = "09";
                strTaxCode = "913";
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case (int)EnumMonthSeasonYear.Month:
                    case (int)EnumMonthSeasonYear.Season:
                        strXmlFileName = "taxML_2013CWBBYBQY.xml";
                        break;
                    case (int)EnumMonthSeasonYear.Year:
                        strXmlFileName = "taxML_2013CWBBYBQYNB.xml";
                        break;
                    default:
                        strXmlFileName = string.Empty;
                        break;
                }
            }
            //证券
            if (PublicInfo.Sys_Comp.CW_LB == 5)
            {
                strPath = "ZQ\\";
                strStatCode = "09";
                strTaxCode = "917";
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case (int)EnumMonthSeasonYear.Month:
                    case (int)EnumMonthSeasonYear.Season:
                        strXmlFileName = "taxML_2013CWBBJRQYZQL.xml";
                        break;
                    case (int)EnumMonthSeasonYear.Year:
                        strXmlFileName = "taxML_2013CWBBJRQYZQLNB.xml";
                        break;
                    default:
                        strXmlFileName = string.Empty;
                        break;
                }
            }
            //事业单位
            if (PublicInfo.Sys_Comp.CW_LB == 8)
            {
                strPath = "SY\\";
                strStatCode = "09";
                strTaxCode = "918";
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case (int)EnumMonthSeasonYear.Month:
                    case (int)EnumMonthSeasonYear.Season:
                        strXmlFileName = "taxML_2013CWBBSYDW.xml";
                        break;
                    case (int)EnumMonthSeasonYear.Year:
                        strXmlFileName = "taxML_2013CWBBSYDWNB.xml";
                        break;
                    default:
                        strXmlFileName = string.Empty;
                        break;
                }
            }
            //股投
            if (PublicInfo.Sys_Comp.CW_LB == 9)
            {
                strPath = "GT\\";
                strStatCode = "09";
                strTaxCode = "919";
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case (int)EnumMonthSeasonYear.Month:
                    case (int)EnumMonthSeasonYear.Season:
                        strXmlFileName = "taxML_2013CWBBGT.xml";
                        break;
                    case (int)EnumMonthSeasonYear.Year:
                        strXmlFileName = "taxML_2013CWBBGTNB.xml";
                        break;
                    default:
                        strXmlFileName = string.Empty;
                        break;
                }
            }
            //农民合作社
            if (PublicInfo.Sys_Comp.CW_LB == 10)
            {
                strPath = "NMHZS\\";
                strStatCode = "09";
                strTaxCode = "920";
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case (int)EnumMonthSeasonYear.Month:
                    case (int)EnumMonthSeasonYear.Season:
                        strXmlFileName = "taxML_2013CWBBNMHZS.xml";
                        break;
                    case (int)EnumMonthSeasonYear.Year:
                        strXmlFileName = "taxML_2013CWBBNMHZSNB.xml";
                        break;
                    default:
                        strXmlFileName = string.Empty;
                        break;
                }
            }
            //企业会计准则
            if (PublicInfo.Sys_Comp.CW_LB == 11)
            {
                strPath = "QYKJZD\\";
                strStatCode = "09";
                strTaxCode = "921";
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case (int)EnumMonthSeasonYear.Month:
                    case (int)EnumMonthSeasonYear.Season:
                        strXmlFileName = "taxML_2013CWBBQYKJZD.xml";
                        break;
                    case (int)EnumMonthSeasonYear.Year:
                        strXmlFileName = "taxML_2013CWBBQYKJZDNB.xml";
                        break;
                    default:
                        strXmlFileName = string.Empty;
                        break;
                }
            }
            //民间非营利
            if (PublicInfo.Sys_Comp.CW_LB == 12)
            {
                // The folder and file names are spelled out separately in each block and do not
                // follow one pattern (BX holds JRQYBXL files, FZ holds XQYFZ), so neither can be
                // derived from the other.
                strPath = "KJZZ_SY\\";
                strStatCode = "09";
                strTaxCode = "922";
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case (int)EnumMonthSeasonYear.Month:
                    case (int)EnumMonthSeasonYear.Season:
                        strXmlFileName = "taxML_2013CWBBKJZZ_SY.xml";
                        break;
                    case (int)EnumMonthSeasonYear.Year:
                        strXmlFileName = "taxML_2013CWBBKJZZ_SYNB.xml";
                        break;
                    default:
                        strXmlFileName = string.Empty;
                        break;
                }
            }
            //民间非营利（证券）
            if (PublicInfo.Sys_Comp.CW_LB == 13)
            {
                strPath = "KJZZ_ZQ\\";
                strStatCode = "09";
                strTaxCode = "923";
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case (int)EnumMonthSeasonYear.Month:
                    case (int)EnumMonthSeasonYear.Season:
                        strXmlFileName = "taxML_2013CWBBKJZZ_ZQ.xml";
                        break;
                    case (int)EnumMonthSeasonYear.Year:
                        strXmlFileName = "taxML_2013CWBBKJZZ_ZQNB.xml";
                        break;
                    default:
                        strXmlFileName = string.Empty;
                        break;
                }
            }
            //民间非营利（保险）
            if (PublicInfo.Sys_Comp.CW_LB == 14)
            {
                strPath = "KJZZ_BX\\";
                strStatCode = "09";
                strTaxCode = "924";
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case (int)EnumMonthSeasonYear.Month:
                    case (int)EnumMonthSeasonYear.Season:
                        strXmlFileName = "taxML_2013CWBBKJZZ_BX.xml";
                        break;
                    case (int)EnumMonthSeasonYear.Year:
                        strXmlFileName = "taxML_2013CWBBKJZZ_BXNB.xml";
                        break;
                    default:
                        strXmlFileName = string.Empty;
                        break;
                }
            }
            //民间非营利（信托）
            if (PublicInfo.Sys_Comp.CW_LB == 15)
            {
                strPath = "KJZZ_DD\\";
                strStatCode = "09";
                strTaxCode = "925";
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case (int)EnumMonthSeasonYear.Month:
                    case (int)EnumMonthSeasonYear.Season:
                        strXmlFileName = "taxML_2013CWBBKJZZ_DD.xml";
                        break;
                    case (int)EnumMonthSeasonYear.Year:
                        strXmlFileName = "taxML_2013CWBBKJZZ_DDNB.xml";
                        break;
                    default:
                        strXmlFileName = string.Empty;
                        break;
                }
            }
            //民间非营利（地产）
            if (PublicInfo.Sys_Comp.CW_LB == 16)
            {
                strPath = "KJZZ_DB\\";
                strStatCode = "09";
                strTaxCode = "926";
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case (int)EnumMonthSeasonYear.Month:
                    case (int)EnumMonthSeasonYear.Season:
                        strXmlFileName = "taxML_2013CWBBKJZZ_DB.xml";
                        break;
                    case (int)EnumMonthSeasonYear.Year:
                        strXmlFileName = "taxML_2013CWBBKJZZ_DBNB.xml";
                        break;
                    default:
                        strXmlFileName = string.Empty;
                        break;
                }
            }
            //企业会计准则(贸航)
            if (PublicInfo.Sys_Comp.CW_LB == 17)
            {
                strPath = "QYKJZD_MH\\";
                strStatCode = "09";
                strTaxCode = "927";
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case (int)EnumMonthSeasonYear.Month:
                    case (int)EnumMonthSeasonYear.Season:
                        strXmlFileName = "taxML_2013CWBBQYKJZD_MH.xml";
                        break;
                    case (int)EnumMonthSeasonYear.Year:
                        strXmlFileName = "taxML_2013CWBBQYKJZD_MHNB.xml";
                        break;
                    default:
                        strXmlFileName = string.Empty;
                        break;
                }
            }
            //企业会计准则(保险)
            if (PublicInfo.Sys_Comp.CW_LB == 18)
            {
                strPath = "QYKJZD_BX\\";
                strStatCode = "09";
                strTaxCode = "928";
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case (int)EnumMonthSeasonYear.Month:
                    case (int)EnumMonthSeasonYear.Season:
                        strXmlFileName = "taxML_2013CWBBQYKJZD_BX.xml";
                        break;
                    case (int)EnumMonthSeasonYear.Year:
                        strXmlFileName = "taxML_2013CWBBQYKJZD_BXNB.xml";
                        break;
                    default:
                        strXmlFileName = string.Empty;
                        break;
                }
            }
            //会议会计制度(银监)
            if (PublicInfo.Sys_Comp.CW_LB == 19)
            {
                strPath = "HYKJZD_YS\\";
                strStatCode = "09";
                strTaxCode = "929";
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case (int)EnumMonthSeasonYear.Month:
                    case (int)EnumMonthSeasonYear.Season:
                        strXmlFileName = "taxML_2013CWBBHYKJZD_YS.xml";
                        break;
                    case (int)EnumMonthSeasonYear.Year:
                        strXmlFileName = "taxML_2013CWBBHYKJZD_YSNB.xml";
                        break;
                    default:
                        strXmlFileName = string.Empty;
                        break;
                }
            }
            //企业会计准则(矿产)
            if (PublicInfo.Sys_Comp.CW_LB == 20)
            {
                strPath = "QYKJZD_KC\\";
                strStatCode = "09";
                strTaxCode = "930";
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case (int)EnumMonthSeasonYear.Month:
                    case (int)EnumMonthSeasonYear.Season:
                        strXmlFileName = "taxML_2013CWBBQYKJZD_KC.xml";
                        break;
                    case (int)EnumMonthSeasonYear.Year:
                        strXmlFileName = "taxML_2013CWBBQYKJZD_KCNB.xml";
                        break;
                    default:
                        strXmlFileName = string.Empty;
                        break;
                }
            }
            //医疗
            if (PublicInfo.Sys_Comp.CW_LB == 21)
            {
                strPath = "MJFYL\\";
                strStatCode = "09";
                strTaxCode = "931";
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case (int)EnumMonthSeasonYear.Month:
                    case (int)EnumMonthSeasonYear.Season:
                        strXmlFileName = "taxML_2013CWBBMJFYL.xml";
                        break;
                    case (int)EnumMonthSeasonYear.Year:
                        strXmlFileName = "taxML_2013CWBBMJFYLNB.xml";
                        break;
                    default:
                        strXmlFileName = string.Empty;
                        break;
                }
            }
            //中小学校
            if (PublicInfo.Sys_Comp.CW_LB == 22)
            {
                strPath = "ZXXX\\";
                strStatCode = "09";
                strTaxCode = "932";
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case (int)EnumMonthSeasonYear.Month:
                    case (int)EnumMonthSeasonYear.Season:
                        strXmlFileName = "taxML_2013CWBBZXXX.xml";
                        break;
                    case (int)EnumMonthSeasonYear.Year:
                        strXmlFileName = "taxML_2013CWBBZXXXNB.xml";
                        break;
                    default:
                        strXmlFileName = string.Empty;
                        break;
                }
            }
            //广东-东莞轻工业
            if (PublicInfo.Sys_Comp.CW_LB == 23)
            {
                strPath = "GDXX\\";
                strStatCode = "09";
                strTaxCode = "933";
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case (int)EnumMonthSeasonYear.Month:
                    case (int)EnumMonthSeasonYear.Season:
                        strXmlFileName = "taxML_2013CWBBGDXX.xml";
                        break;
                    case (int)EnumMonthSeasonYear.Year:
                        strXmlFileName = "taxML_2013CWBBGDXXNB.xml";
                        break;
                    default:
                        strXmlFileName = string.Empty;
                        break;
                }
            }
            //民间非营利（营运）
            if (PublicInfo.Sys_Comp.CW_LB == 24)
            {
                strPath = "KJZD_YY\\";
                strStatCode = "09";
                strTaxCode = "934";
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case (int)EnumMonthSeasonYear.Month:
                    case (int)EnumMonthSeasonYear.Season:
                        strXmlFileName = "taxML_2013CWBBKJZD_YY.xml";
                        break;
                    case (int)EnumMonthSeasonYear.Year:
                        strXmlFileName = "taxML_2013CWBBKJZD_YYNB.xml";
                        break;
                    default:
                        strXmlFileName = string.Empty;
                        break;
                }
            }
            //事业单位制度（科学事业）
            if (PublicInfo.Sys_Comp.CW_LB == 25)
            {
                strPath = "SYDWKJZD_KX\\";
                strStatCode = "09";
                strTaxCode = "935";
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case (int)EnumMonthSeasonYear.Month:
                    case (int)EnumMonthSeasonYear.Season:
                        strXmlFileName = "taxML_2013CWBBSYDWKJZD_KX.xml";
                        break;
                    case (int)EnumMonthSeasonYear.Year:
                        strXmlFileName = "taxML_2013CWBBSYDWKJZD_KXNB.xml";
                        break;
                    default:
                        strXmlFileName = string.Empty;
                        break;
                }
            }
            //事业单位制度（财会）
            if (PublicInfo.Sys_Comp.CW_LB == 26)
            {
                strPath = "SYDWKJZD_CH\\";
                strStatCode = "09";
                strTaxCode = "936";
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case (int)EnumMonthSeasonYear.Month:
                    case (int)EnumMonthSeasonYear.Season:
                        strXmlFileName = "taxML_2013CWBBSYDWKJZD_CH.xml";
                        break;
                    case (int)EnumMonthSeasonYear.Year:
                        strXmlFileName = "taxML_2013CWBBSYDWKJZD_CHNB.xml";
                        break;
                    default:
                        strXmlFileName = string.Empty;
                        break;
                }
            }
            //农合疗
            if (PublicInfo.Sys_Comp.CW_LB == 27)
            {
                strPath = "SYDWKJZD_WH\\";
                strStatCode = "09";
                strTaxCode = "937";
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case (int)EnumMonthSeasonYear.Month:
                    case (int)EnumMonthSeasonYear.Season:
                        strXmlFileName = "taxML_2013CWBBSYDWKJZD_WH.xml";
                        break;
                    case (int)EnumMonthSeasonYear.Year:
                        strXmlFileName = "taxML_2013CWBBSYDWKJZD_WHNB.xml";
                        break;
                    default:
                        strXmlFileName = string.Empty;
                        break;
                }
            }
            //广播电视全民
            if (PublicInfo.Sys_Comp.CW_LB == 28)
            {
                strPath = "SYDWKJZD_GB\\";
                strStatCode = "09";
                strTaxCode = "938";
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case (int)EnumMonthSeasonYear.Month:
                    case (int)EnumMonthSeasonYear.Season:
                        strXmlFileName = "taxML_2013CWBBSYDWKJZD_GB.xml";
                        break;
                    case (int)EnumMonthSeasonYear.Year:
                        strXmlFileName = "taxML_2013CWBBSYDWKJZD_GBNB.xml";
                        break;
                    default:
                        strXmlFileName = string.Empty;
                        break;
                }
            }
            //体育
            if (PublicInfo.Sys_Comp.CW_LB == 29)
            {
                strPath = "SYDWKJZD_TY\\";
                strStatCode = "09";
                strTaxCode = "939";
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case (int)EnumMonthSeasonYear.Month:
                    case (int)EnumMonthSeasonYear.Season:
                        strXmlFileName = "taxML_2013CWBBSYDWKJZD_TY.xml";
                        break;
                    case (int)EnumMonthSeasonYear.Year:
                        strXmlFileName = "taxML_2013CWBBSYDWKJZD_TYNB.xml";
                        break;
                    default:
                        strXmlFileName = string.Empty;
                        break;
                }
            }
            //文化事业单位
            if (PublicInfo.Sys_Comp.CW_LB == 30)
            {
                strPath = "SYDWKJZD_WW\\";
                strStatCode = "09";
                strTaxCode = "940";
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case (int)EnumMonthSeasonYear.Month:
                    case (int)EnumMonthSeasonYear.Season:
                        strXmlFileName = "taxML_2013CWBBSYDWKJZD_WW.xml";
                        break;
                    case (int)EnumMonthSeasonYear.Year:
                        strXmlFileName = "taxML_2013CWBBSYDWKJZD_WWNB.xml";
                        break;
                    default:
                        strXmlFileName = string.Empty;
                        break;
                }
            }
            //卫生医疗
            if (PublicInfo.Sys_Comp.CW_LB == 31)
            {
                strPath = "SYDWKJZD_RKJH\\";
                strStatCode = "09";
                strTaxCode = "941";
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case (int)EnumMonthSeasonYear.Month:
                    case (int)EnumMonthSeasonYear.Season:
                        strXmlFileName = "taxML_2013CWBBSYDWKJZD_RKJH.xml";
                        break;
                    case (int)EnumMonthSeasonYear.Year:
                        strXmlFileName = "taxML_2013CWBBSYDWKJZD_RKJHNB.xml";
                        break;
                    default:
                        strXmlFileName = string.Empty;
                        break;
                }
            }
            //农村集体经济组织
            if (PublicInfo.Sys_Comp.CW_LB == 32)
            {
                strPath = "KJZD_NCJT\\";
                strStatCode = "09";
                strTaxCode = "942";
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case (int)EnumMonthSeasonYear.Month:
                    case (int)EnumMonthSeasonYear.Season:
                        strXmlFileName = "taxML_2013CWBBKJZD_NCJT.xml";
                        break;
                    case (int)EnumMonthSeasonYear.Year:
                        strXmlFileName = "taxML_2013CWBBKJZD_NCJTNB.xml";
                        break;
                    default:
                        strXmlFileName = string.Empty;
                        break;
                }
            }
            //保理企业新准则
            if (PublicInfo.Sys_Comp.CW_LB == 33)
            {
                strPath = "JRQYKJ_ZCGL\\";
                strStatCode = "09";
                strTaxCode = "943";
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case (int)EnumMonthSeasonYear.Month:
                    case (int)EnumMonthSeasonYear.Season:
                        strXmlFileName = "taxML_2013CWBBJRQYKJ_ZCGL.xml";
                        break;
                    case (int)EnumMonthSeasonYear.Year:
                        strXmlFileName = "taxML_2013CWBBJRQYKJ_ZCGLNB.xml";
                        break;
                    default:
                        strXmlFileName = string.Empty;
                        break;
                }
            }
            //其他小贷新准则
            if (PublicInfo.Sys_Comp.CW_LB == 34)
            {
                strPath = "JRQYKJ_KGJT\\";
                strStatCode = "09";
                strTaxCode = "944";
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case (int)EnumMonthSeasonYear.Month:
                    case (int)EnumMonthSeasonYear.Season:
                        strXmlFileName = "taxML_2013CWBBJRQYKJ_KGJT.xml";
                        break;
                    case (int)EnumMonthSeasonYear.Year:
                        strXmlFileName = "taxML_2013CWBBJRQYKJ_KGJTNB.xml";
                        break;
                    default:
                        strXmlFileName = string.Empty;
                        break;
                }
            }
            //互联网金融企业新准则
            if (PublicInfo.Sys_Comp.CW_LB == 35)
            {
                // This is the last category handled. CW_LB 2, any negative value and anything
                // above 35 fall through every block and leave the path empty.
                strPath = "KJZD_CPJG\\";
                strStatCode = "09";
                strTaxCode = "945";
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case (int)EnumMonthSeasonYear.Month:
                    case (int)EnumMonthSeasonYear.Season:
                        strXmlFileName = "taxML_2013CWBBKJZD_CPJG.xml";
                        break;
                    case (int)EnumMonthSeasonYear.Year:
                        strXmlFileName = "taxML_2013CWBBKJZD_CPJGNB.xml";
                        break;
                    default:
                        strXmlFileName = string.Empty;
                        break;
                }
            }
            // Path.Combine joins the install folder, the fixed template root, the category folder
            // and the file name. For CW_LB 0 with a yearly period this gives
            // TaxService\\SBMB\\CW\\YB\\taxML_2013CWBBYBQYNB.xml under Application.StartupPath.
            // The template is read fresh on every call, so edits to the returned document never
            // reach the file.
            xmldoc.Load(Path.Combine(Application.StartupPath, "TaxService\\SBMB\\CW\\", strPath, strXmlFileName));

            //填充财务报表表头的相关信息生成XML
            XmlNodeList xnl = xmldoc.GetElementsByTagName("publicHead");
            // Item(0) is null when the template has no publicHead element, and the ChildNodes
            // access below would then throw. Values are written by child position, not by element
            // name, so the template's child order must match these indices. Whitespace is not
            // preserved by default, so indentation adds no nodes, but an XML comment inside
            // publicHead would shift the positions.
            XmlNode root = xnl.Item(0);
            //单位代码
            root.ChildNodes[0].InnerText = PublicInfo.Sys_Comp.NSRSBH;
            //单位名称
            root.ChildNodes[1].InnerText = PublicInfo.Sys_Comp.NSRMC;
            //填表日期
            root.ChildNodes[2].InnerText = DateTime.Now.Year
                + DateTime.Now.Month.ToString("D2") + DateTime.Now.Day.ToString("D2");
            // The end date and document type come from the company's stored period flag CW_YJNBZ,
            // not from the period radios that GetYJN reads.
            string reportEnd = string.Empty;//填报周期截止时间
            string svType = string.Empty;//申报文种
            // Month, season and year map to document types "1", "2" and "4". An unrecognised flag
            // leaves both the end date and the type empty, and the empty end date is still written
            // below.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case (int)EnumMonthSeasonYear.Month:
                    reportEnd = TS_SB_Date.MonthEndString;
                    svType = "1";
                    break;
                case (int)EnumMonthSeasonYear.Season:
                    reportEnd = TS_SB_Date.SeasonEndString;
                    svType = "2";
                    break;
                case (int)EnumMonthSeasonYear.Year:
                    reportEnd = TS_SB_Date.YearEndString;
                    svType = "4";
                    break;
                default:
                    reportEnd = string.Empty;
                    svType = string.Empty;
                    break;
            }
            //填报周期结束时间
            root.ChildNodes[3].InnerText = reportEnd;
            //文种类型
            if (!radioXqyfzReport.Checked)
            {
                // For the branch report, the fifth publicHead child is left exactly as it is in
                // the template; every other report writes svType there.
                root.ChildNodes[4].InnerText = svType;
            }

            //填充财务报表表附的相关信息生成XML
            XmlNodeList xnla = xmldoc.GetElementsByTagName("headAffix");
            // As with publicHead, a missing headAffix element makes Item(0) null. Child index 3 is
            // never written, so whatever the template holds there is kept unchanged.
            XmlNode rootAffix = xnla.Item(0);
            //单位类型
            rootAffix.ChildNodes[0].InnerText = PublicInfo.Sys_Comp.OD_SB_SBFS == 1 ? "32" : "34";
            //统计类型代码
            rootAffix.ChildNodes[1].InnerText = strStatCode;
            //纳税类型代码
            rootAffix.ChildNodes[2].InnerText = strTaxCode;
            //执行日期
            rootAffix.ChildNodes[4].InnerText = DateTime.Now.ToString("yyyyMMdd");

            // The caller receives the in-memory document; nothing is saved to disk here.
            return xmldoc;
        }

        /// <summary>
        /// Asks the tax server whether the taxpayer is locked and whether this machine's date
        /// matches the server's. It returns true only when the reply arrives, is decompressed and
        /// parsed, shows no lock and carries the same yyyy-MM-dd date. Every failure shows a
        /// message box here and returns false.
        /// </summary>
        private bool CheckDate()
        {
            string checkURL = string.Empty;
            XmlDocument xmldoc = new XmlDocument();
            // The servlet path is the text of the first servlet_checkdate element in wlpz.XML; the
            // host and port come from TS_SB_Method, and the scheme is always plain http.
            xmldoc.Load(Path.Combine(Application.StartupPath, "TaxService\\wlpz.XML"));
            checkURL = "http://" + TS_SB_Method.NetworkIP + ":" + TS_SB_Method.NetworkPort + xmldoc.GetElementsByTagName("servlet_checkdate").Item(0).InnerText;
            string strNSRXSB = PublicInfo.Sys_Comp.NSRSBH.ToString();
            string strDJZCH = PublicInfo.Sys_Comp.G3_djxh.ToString();

            string strRANDID = string.Empty;
            string strEnCryID = string.Empty;
            string strPassWord = string.Empty;
            string strVerSion = string.Empty;
            int iRANDID = NumericalPassword.GetRandom(4);
            // There are two credential schemes. When VeirifyType is not 1, the encoded id and the
            // password are derived from a fresh random value; otherwise PicID and PicCode are each
            // DES-encoded with the same fixed key.
            if (TS_SB_Method.VeirifyType != 1)
            {

                // GetSum of the random value is added to PicCode as an integer, and the total is
                // right-padded with '0' to 8 characters. For example, a sum of 15 and a PicCode of
                // 1234 give 1249 and then "12490000"; PadRight never shortens a longer total.
                // Convert.ToInt32 throws on a non-numeric PicCode, and since this runs outside any
                // try, the exception leaves CheckDate.
                strRANDID = (NumericalPassword.GetSum(iRANDID.ToString()) + Convert.ToInt32(SafeVerify.PicCode)).ToString().PadRight(8, '0');
                strEnCryID = DESService.DESEnCodeWithKey(PublicInfo.MID, strRANDID);
                // The password is the sum of two GetSum results, sent as decimal text.
                strPassWord = (NumericalPassword.GetSum(iRANDID.ToString()) + NumericalPassword.GetSum(SafeVerify.GongYao)).ToString();
                strVerSion = SafeVerify.NumJMLX.ToString();
            }
            else
            {
                strVerSion = SafeVerify.NumJMLX.ToString();
                // The version is taken the same way as in the other branch, but here iRANDID plays
                // no part; PicID and PicCode are sent encoded instead.
                strEnCryID = DESService.DESEnCodeWithKey(SafeVerify.PicID, "CHANGEME");
                strPassWord = DESService.DESEnCodeWithKey(SafeVerify.PicCode, "CHANGEME");
            }

            // GetExtractSfzrdList packages the identifiers, the fixed argument "2" and the
            // credentials into the request body, and the POST carries the session id from
            // SafeVerify.
            List<JDataBody> postList = new TS_SB_Declare().GetExtractSfzrdList(strNSRXSB, strDJZCH, "2", strPassWord, strEnCryID, strVerSion);
            // The Error default is replaced by the PostDataWC result on the next lines, so the
            // flag tested below always comes from the server call.
            JResult jresult = new JResult() { Flag = EnumJFlag.Error };
            JTransmit jtransmit = new JTransmit(checkURL);
            jresult = jtransmit.PostDataWC(postList, SafeVerify.VsessionId);
            if (jresult.Flag == EnumJFlag.Succeed)
            {
                try
                {
                    // The reply body is compressed text. UnCompress and LoadXml run inside the
                    // try, so a corrupt or non-XML reply ends in the time-check warning rather
                    // than an unhandled exception.
                    jresult.Value = SB_CompressStr.UnCompress(jresult.Value);
                    xmldoc.LoadXml(jresult.Value);
                    // The lock element is optional. When it is absent, Item(0) is null, the empty
                    // catch swallows the exception and locktext stays empty, which counts as not
                    // locked.
                    string locktext = "";
                    try
                    {
                        locktext = xmldoc.GetElementsByTagName("lock").Item(0).InnerText.ToString();
                    }
                    catch
                    {
                    }
                    // Only the exact text "Y" counts as locked. lockmsg must then be present; if
                    // it is missing, the outer handler catches the exception.
                    if (locktext == "Y")
                    {
                        string lockmsg = xmldoc.GetElementsByTagName("lockmsg").Item(0).InnerText.ToString();
                        MessageEx.ShowInfoMsg(lockmsg);
                        return false;
                    }

                    // The dates are compared as exact strings, so the server must send the time
                    // element in yyyy-MM-dd form. A time-of-day part or any other format fails the
                    // check even on the same day.
                    string systime = xmldoc.GetElementsByTagName("time").Item(0).InnerText.ToString();
                    string localtime = DateTime.Now.ToString("yyyy-MM-dd");
                    if (systime != localtime)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "本机时间与服务器时间不一致，请先修改本机时间！");
                        return false;
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    MessageEx.ShowWarnMsg(string.Format("时间校验失败，" + ex.Message));
                    return false;
                }
            }
            else
            {
                // The server text becomes part of the format string itself, so its braces are
                // doubled to stop string.Format reading them as placeholders. Without this, a
                // reply containing a brace would throw FormatException.
                MessageEx.ShowWarnMsg(string.Format("连接局端失败！" + jresult.Value.Replace("{", "{{").Replace("}", "}}")));
                return false;
            }
        }

        //加载申报底稿列表
        private void SDSAN_LoadTS_XMLFileInfo(int UISZDM, string strSQ)
        {
            // XMLList is replaced, not cleared, so a caller holding the earlier list keeps its old
            // entries. After this call the field holds exactly one entry per selected report, in
            // query order.
            XMLList = new List<TS_XMLFileInfoEx>();
            // Selections are read for the current taxpayer, the given tax code UISZDM and the
            // period string strSQ.
            List<TS_BB_BXXSel> listTS_BB_BXXSel = BLLInstance.CreateTS_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, UISZDM, strSQ);
            //临时修改报表底稿
            for (int i = 0; i < listTS_BB_BXXSel.Count; i++)
            {
                // Before any definition is loaded, certain report ids are swapped for ids 40000003
                // to 40000016 in the selection objects themselves. No replacement id is also a
                // source id, so each entry changes at most once and the order of these tests does
                // not matter. For example, a selection with BDH 40107041 is loaded as report
                // 40000015.
                if (listTS_BB_BXXSel[i].BDH == 40000000)
                    listTS_BB_BXXSel[i].BDH = 40000003;
                //企业所得税调表临时修改报表底稿
                if (listTS_BB_BXXSel[i].BDH == 40105050)
                    listTS_BB_BXXSel[i].BDH = 40000004;
                //企业所得税调表临时修改报表底稿
                if (listTS_BB_BXXSel[i].BDH == 40105070)
                    listTS_BB_BXXSel[i].BDH = 40000005;
                //企业所得税调表临时修改报表底稿
                if (listTS_BB_BXXSel[i].BDH == 40105080)
                    listTS_BB_BXXSel[i].BDH = 40000006;
                //企业所得税调表临时修改报表底稿
                if (listTS_BB_BXXSel[i].BDH == 40105090)
                    listTS_BB_BXXSel[i].BDH = 40000007;
                //企业所得税调表临时修改报表底稿
                if (listTS_BB_BXXSel[i].BDH == 40105120)
                    listTS_BB_BXXSel[i].BDH = 40000008;
                //企业所得税减免临时修改报表底稿
                if (listTS_BB_BXXSel[i].BDH == 40107010)
                    listTS_BB_BXXSel[i].BDH = 40000009;
                //企业所得税减免临时修改报表底稿
                if (listTS_BB_BXXSel[i].BDH == 40107011)
                    listTS_BB_BXXSel[i].BDH = 40000010;
                //企业所得税减免临时修改报表底稿
                if (listTS_BB_BXXSel[i].BDH == 40107012)
                    listTS_BB_BXXSel[i].BDH = 40000011;
                //企业所得税减免临时修改报表底稿
                if (listTS_BB_BXXSel[i].BDH == 40107020)
                    listTS_BB_BXXSel[i].BDH = 40000012;
                //企业所得税减免临时修改报表底稿
                if (listTS_BB_BXXSel[i].BDH == 40107030)
                    listTS_BB_BXXSel[i].BDH = 40000013;
                //企业所得税减免临时修改报表底稿
                if (listTS_BB_BXXSel[i].BDH == 40107040)
                    listTS_BB_BXXSel[i].BDH = 40000014;
                //企业所得税减免临时修改报表底稿
                if (listTS_BB_BXXSel[i].BDH == 40107041)
                    listTS_BB_BXXSel[i].BDH = 40000015;
                //企业所得税减免临时修改报表底稿
                if (listTS_BB_BXXSel[i].BDH == 40107042)
                    listTS_BB_BXXSel[i].BDH = 40000016;
            }

            // This is a second pass, so every id has already been remapped by the time its
            // definition is fetched.
            for (int i = 0; i < listTS_BB_BXXSel.Count; i++)
            {
                // A new BLL instance is created for each report. The loaded definition is stored
                // on the entry and also supplies its path and flags.
                TS_BB_BXX _TS_BB_BXX = BLLInstance.CreateTS_BB_BXX().GetModel(listTS_BB_BXXSel[i].BDH);

                // The path joins the install folder plus TaxService\\BBBY with the definition's
                // XmlPath; Path.Combine returns XmlPath alone if it is already rooted. IsMust is
                // true only when the stored flag is exactly 1, and every entry starts visible.
                TS_XMLFileInfoEx _TS_XMLFileInfoEx = new TS_XMLFileInfoEx()
                {
                    TS_BB_BXX = _TS_BB_BXX,
                    PathAbsolute = Path.Combine(Application.StartupPath + @"\TaxService\BBBY", _TS_BB_BXX.XmlPath),
                    IsMust = _TS_BB_BXX.IsMust == 1 ? true : false,
                    IsVisible = true 
                };
                XMLList.Add(_TS_XMLFileInfoEx);
            }
        }

        /// <summary>
        /// 压缩转换数据
        /// </summary>
        /// <param name="value">需要压缩的数据</param>
        /// <returns>压缩后的数据</returns>
        private static string Compress(string value)
        {
            // The UTF-8 bytes of value are gzip-compressed and returned as Base64 text, so the
            // result is plain ASCII. A null value throws from GetBytes, and an empty string still
            // produces a short gzip stream with header and trailer.
            byte[] buffer = System.Text.Encoding.GetEncoding("utf-8").GetBytes(value);
            byte[] buffer2;
            using (MemoryStream stream = new MemoryStream())
            {
                // The GZipStream must be disposed before ToArray is called. Disposal writes the
                // final compressed block and the gzip trailer; reading the buffer inside this
                // using would return a truncated stream.
                using (Ionic.Zlib.GZipStream stream2 = new Ionic.Zlib.GZipStream(stream, Ionic.Zlib.CompressionMode.Compress))
                {
                    stream2.Write(buffer, 0, buffer.Length);
                    stream2.Flush();
                }
                // ToArray still works after the memory stream has been closed by the GZipStream's
                // disposal, so the finished bytes are copied out here.
                buffer2 = stream.ToArray();
            }
            return Convert.ToBase64String(buffer2);
        }

        //获取申报类型：月、季、年
        private EnumMonthSeasonYear GetYJN()
        {
            // The radios are tested Month first, then Season. When neither is checked the result
            // is Year, even if the Year radio itself is unchecked.
            if (rbMonth.Checked == true) return EnumMonthSeasonYear.Month;
            else if (rbSeason.Checked == true) return EnumMonthSeasonYear.Season;
            else return EnumMonthSeasonYear.Year;
        }

        private void dgvBXX_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }
        //获取XML文档中要提取的网络申报的要素，entype为XML文档中的申报表树的表名+要素名称的字段
        public static string Get_xmlcode(string inType)
        {
            // Builds a quoted, comma-separated list of the Code values of every entry whose Type
            // matches inType, in the shape of an SQL IN list.
            string xmlcode = "";
            string code;
            string xmlpath = Path.Combine(Application.StartupPath, "TaxService\\XMLDB\\XML_TS_BB_ComLst_Bc.xml");
            XmlDocument xmlcmd = new XmlDocument();
            xmlcmd.Load(xmlpath);
            // ChildNodes[1] is the document's second top-level node, which is the root element
            // only when exactly one node, such as the XML declaration, comes before it. Every
            // child of that node must carry Type and Code attributes; a comment or text node among
            // them has no Attributes collection and would throw.
            foreach (XmlNode xn in xmlcmd.ChildNodes[1].ChildNodes)
            {
                // Both sides are trimmed, so padding in the file or in the argument does not stop
                // a match. The comparison is still case-sensitive, and a null inType throws.
                if (xn.Attributes["Type"].Value.Trim() == inType.Trim())
                {
                    code = xn.Attributes["Code"].Value.Trim();
                    // Each code is wrapped in single quotes exactly as it stands and followed by a
                    // comma.
                    xmlcode = xmlcode + "'" + code + "',";
                }
            }
            // The closing '-' item means the list never ends in a trailing comma and is never
            // empty. For example, codes A and B give 'A','B','-', and no match gives just '-'.
            xmlcode += "'-'";
            return xmlcode;
        }
    }
}
