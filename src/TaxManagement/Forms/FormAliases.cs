// CodeListForm is the code-list picker frmTS_SX_ComLst under its English name: the forms call both with the same
// arguments and read the same CodeName, so one class serves both names.
global using CodeListForm = Pelbevio.eTax.TaxManagement.ClassLib.frmTS_SX_ComLst;
// frmTM_XX (the 基础信息 button of frmSX_KQYBYDJ_MX) is the same taxpayer-information dialog as TaxInfoDialog.
global using frmTM_XX = Pelbevio.eTax.TaxManagement.Forms.TaxInfoDialog;
// InitialSettingsForm (外出经营活动税收管理证明申请's setup) asks the same 外出经营地 as the 跨区域涉税事项报告 setup and hands
// back the same fields, so it is frmSX_KQYSXBG_CSH.
global using InitialSettingsForm = Pelbevio.eTax.TaxManagement.Forms.frmSX_KQYSXBG_CSH;
// DetailForm2 is the application's confirm form frmSX_WCJYSQ_MX: the caller fills the same lst_sq, lst_lw, ls_xml and uploadFlag.
global using DetailForm2 = Pelbevio.eTax.TaxManagement.Forms.frmSX_WCJYSQ_MX;
// frmTS_SX_DM_HYDM is the industry-code picker that writes the chosen code into a sheet cell, frmOD_BB_DM_HYDM(spread, row, col).
global using frmTS_SX_DM_HYDM = Pelbevio.eTax.OnlineDeclare.Forms.frmOD_BB_DM_HYDM;
