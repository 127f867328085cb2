/*
 * Uploads the records of the active spreadsheet sheet to a remote service, picking the payload and
 * service name from the sheet's numeric Tag. Three sheet kinds are packed, compressed and
 * submitted here, two are handed to their own upload methods, and any other tag sends nothing.
 * After a successful submit the form downloads and then reloads its data.
 */
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_HBS_CJB : Form, IFormState, ITS_SB_DeclareState
    {
        #region 数据上传
        /// <summary>
        /// Tag must hold a boxed int, because each check unboxes it. GetTranSeq runs first for
        /// every tag, including tags that upload nothing.
        /// </summary>
        private void Data_Uploading()
        {
            FarPoint.Win.Spread.SheetView ActiveSheet = this.fpSpread1.ActiveSheet;

            //申报批次号
            DsParm.GetTranSeq("DSSB");

            //申报主表
            if ((int)fpSpread1.ActiveSheet.Tag == 10121021)
            {
                //申报
                var pack = new PackData_HBS_10121021() { lst = list_hbs_10121021_select ,
                lst_main=list_hbs_10121021_main};
                // The string sent is the pack's GetBwData output after SB_CompressStr.Compress,
                // not the raw text.
                string xml = SB_CompressStr.Compress(pack.GetBwData());
                var serv_ds = new DsSoap();
                // Flag reports success; on failure, Value carries the message shown to the user.
                var ds = serv_ds.Submit_Request("SJJZ.SB.HBS.HBSHJBHJCXXCJ.Submit", xml);
                if (ds.Flag)
                {
                    MessageEx.ShowOkMsg("保存成功,请采集对应的附表信息，否则无法申报！");
                    // Download comes before Loading, so data is fetched again before the grid is
                    // refilled.
                    Data_Download();
                    Data_Loading();
                }
                else
                {
                    MessageEx.ShowWarnMsg(ds.Value);
                }
            }

            //附表际源企业
            if ((int)fpSpread1.ActiveSheet.Tag == 10121022)
            {
                var pack = new PackData_HBS_10121022() { TaxRecords = list_hbs_10121022_select };
                string xml = SB_CompressStr.Compress(pack.GetBwData());
                var serv_ds = new DsSoap();
                var ds = serv_ds.Submit_Request("SJJZ.SB.HBS.HBSDQSWRXXCJ.Submit", xml);
                if (ds.Flag)
                {
                    MessageEx.ShowOkMsg("保存成功！");
                    Data_Download();
                    Data_Loading();
                }
                else
                {
                    MessageEx.ShowWarnMsg(ds.Value);
                }
            }

            //防渗
            if ((int)fpSpread1.ActiveSheet.Tag == 10121023)
            {
                // These two sheet kinds delegate to separate methods, so the submit and refresh
                // steps written out here do not run for them.
                Data_UploadingSolid_10121023();
            }

            //县发表10121024噪声采集信息表
            if ((int)fpSpread1.ActiveSheet.Tag == 10121024)
            {
                Data_UploadingNoise_10121024();
            }

            //县发表10121025处置及未销售情况表
            if ((int)fpSpread1.ActiveSheet.Tag == 10121025)
            {
                // This follows the same submit pattern as the other packed sheets and differs only
                // in pack type, list property and service name.
                var pack = new PackData_HBS_10121025() { Records = list_hbs_10121025_select };
                string xml = SB_CompressStr.Compress(pack.GetBwData());
                var serv_ds = new DsSoap();
                var ds = serv_ds.Submit_Request("SJJZ.SB.HBS.HBSCPWXSXXCJ.Submit", xml);
                if (ds.Flag)
                {
                    MessageEx.ShowOkMsg("保存成功！");
                    Data_Download();
                    Data_Loading();
                }
                else
                {
                    MessageEx.ShowWarnMsg(ds.Value);
                }
            }
        }
        #endregion
    }
}
