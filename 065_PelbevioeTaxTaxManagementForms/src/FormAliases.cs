// CodeListForm is the code-list picker frmTS_SX_ComLst under its English name: the forms call both with the same
// arguments and read the same CodeName, so one class serves both names.
global using CodeListForm = Pelbevio.eTax.TaxManagement.ClassLib.frmTS_SX_ComLst;
// frmTM_XX (the 基础信息 button of frmSX_KQYBYDJ_MX) is the same taxpayer-information dialog as TaxInfoDialog.
global using frmTM_XX = Pelbevio.eTax.TaxManagement.Forms.TaxInfoDialog;
