/*
 * Declares the fields of a Windows Forms dialog: two FarPoint spreadsheet controls, two sheet
 * views, three buttons, three group boxes and a large set of public record lists and single
 * records that outside code can assign. None of these public fields has an initializer, so each
 * one stays null until something assigns it. The Dispose override releases the form's component
 * container first and then hands off to the base form's disposal.
 */
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using FarPoint.Win;
using FarPoint.Win.Spread;
using Pelbevio.eTax.TaxManagement.Model;
using FarPoint.Win.Spread.CellType;
using Spire.Xls;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class frmSX_Public_HZ : Form
    {
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button3;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button button2;
        private FarPoint.Win.Spread.FpSpread fpSpread2;
        private FarPoint.Win.Spread.SheetView sheetView1;

        /// <summary>
        /// These lists are public fields with no initializer, so nothing here creates them. Code
        /// that reads them must check for null before iterating.
        /// </summary>
        public List<TS_TYDJ> lst;
        public List<TS_TYDJ_qt> lst1;
        public List<TS_TYDJ_fp> lst2;

        public List<TS_BGDJ> lst_bg;

        public List<TS_WCJYSQ> lst_sq;
        public List<TS_WCJYSQ_LW> lst_lw;
        public List<TS_WCJYHX> lst_hx;
        public List<TS_WCJYHX_HF> lst_hx_hf;
        public List<TS_WCJYHX_FP> lst_hx_fp;

        /// <summary>
        /// The element types here are ordinary class names rather than upper-case codes, but the
        /// fields are handled the same way as the lists above.
        /// </summary>
        public List<OutboundCertificateInfo> lst_sqbxx;
        public List<GoodsItemInfo> lst_hwxx;
        public List<ServiceItemInfo> lst_lwxx;
        public List<AcceptingAuthorityInfo> lst_sljg;
        public List<TaxpayerRegistrationInfo> lst_nsrdjxx;
        public List<DepositAccountRecord> lst_ckzhb;

        public List<SW_SX_FYDJ_FPXX> lst_fydj_fpxx;
        public List<SW_SX_FYDJ_JBXX> lst_fydj_jbxx;
        public List<SW_SX_FYDJ_QTZL> lst_fydj_qtzl;
        public List<SW_SX_FYDJ_SWZJ> lst_fydj_swzj;

        public List<ReliefFilingHeader> reliefFilingHeaders;
        public List<ReliefFilingDetail> reliefFilingDetails;

        public List<CancelRegCertificate> cancelRegCertificates;
        public List<CancelRegOtherDocument> cancelRegOtherDocuments;
        public List<CancelRegBasicInfo> cancelRegBasicInfos;

        public List<SmallTaxpayerRegBasicInfo> smallTaxpayerRegBasicInfos;
        /// <summary>
        /// model2 holds one record rather than a list, unlike the fields around it, so callers
        /// assign a single object here.
        /// </summary>
        public GeneralTaxpayerRegistration model2;

        public List<MergerPreviousTaxpayer> mergerPreviousTaxpayers;
        public List<MergerResultingTaxpayer> mergerResultingTaxpayers;
        public List<MergerBasicInfo> mergerBasicInfos;
        public List<MergerArrearsInfo> mergerArrearsInfos;

        public List<AccountingSystemBasicInfo> accountingSystemBasicInfos;
        public List<AccountingReportRecord> accountingReportStatuses;
        public List<AccountingOtherDocument> accountingOtherDocuments;

        /// <summary>
        /// Both fields share the element type YQJNSK, so either list can hold the same kind of
        /// record.
        /// </summary>
        public List<YQJNSK> DeferredPaymentInfos;
        public List<YQJNSK> DeferredPaymentDeclarations;

        public List<SW_SX_KQYBYDJ_SQBXX> CrossRegionApplications;
        public List<SW_SX_KQYBYDJ_HWXX> CrossRegionGoods;
        public List<SW_SX_KQYBYDJ_LWXX> lst_kqy_lwxx;
        public List<SW_SX_KQYBYDJ_SLJG> lst_kqy_sljg;
        public List<SW_SX_KQYBYDJ_NSRDJXX> CrossRegionTaxpayerRegistrations;
        public List<TS_KQY> CrossRegionNotices;
        public List<TS_KQY_HT> CrossRegionContracts;
        public List<TS_KQYHX> CrossRegionCancelInfos;
        public List<TS_KQYHX_HF> CrossRegionCancelGoods;
        public List<TS_KQYHX_FP> CrossRegionCancelInvoices;


        public List<ChangeBasicInfoRecord> ExtensionBasicInfos;
        public List<ChangeGoodsRecord> ExtensionGoods;

        public List<SW_SX_FP_JC_ZB> InvoiceCancelHeaders;
        public List<SW_SX_FP_JC> InvoiceCancelItems;
        public List<SW_SX_FP_JC_MX> InvoiceCancelDetails;
        public List<SW_SX_FP_GS_ZB> LostInvoiceHeaders;
        public List<SW_SX_FP_GS> LostInvoiceItems;

        public List<RealEstateTransferRecord> AssetDisposalItems;

        public List<SW_SX_KJHZFP> RedInvoiceHeaders;
        public List<SW_SX_KJHZFP_MX> RedInvoiceItems;

        /// <summary>
        /// The three firm lists use related element types, and each one is assigned on its own.
        /// </summary>
        public List<SW_SX_SWSWS_DJ> FirmRegistrationHeaders;
        public List<SW_SX_SWSWS_DJ_MX> FirmStaffItems;
        public List<SW_SX_SWSWS_DJ_MX1> FirmStaffItemsExtra; 
  
      
        public List<SW_SX_ZXDJ_KJSKDJ_ZB> CancelWithholdingHeaders;
        public List<SW_SX_ZXDJ_KJSKDJ_MX> CancelWithholdingItems;
        public List<SW_SX_ZXDJ_KJSKDJ_MX1> CancelWithholdingItemsExtra;


        /// <summary>
        /// RealNameInfo is a single SMRZ_CJXX record, and like the lists it starts null.
        /// </summary>
        public SMRZ_CJXX RealNameInfo;

        /// <summary>
        /// sv is a separate public sheet view, distinct from fpSpread1_Sheet1 and sheetView1
        /// declared above, and it also starts null.
        /// </summary>
        public FarPoint.Win.Spread.SheetView sv;

        /// <summary>
        /// disposing is true for an explicit Dispose call and false when the finalizer calls it. In
        /// the false case only the base cleanup runs, because managed objects may already have been
        /// finalized.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check keeps Dispose from throwing when no component container exists.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Base disposal runs in both branches, so the Form's own cleanup is never skipped.
            base.Dispose(disposing);
        }
    }
}
