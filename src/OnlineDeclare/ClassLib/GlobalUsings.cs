// Helpers of one class library that the forms of the other parts call by their plain names (each part once had
// its own copy): the TaxService forms reach FullScreenForm, the OnlineDeclare and Fpyy forms HSSFOp.
global using FullScreenForm = Pelbevio.eTax.OnlineDeclare.ClassLib.FullScreenForm;
global using HSSFOp = Pelbevio.eTax.TaxService.ClassLib.HSSFOp;
// The parameters of the remote session (FxParm) are BootModule's; HitResult is this library's.
global using FxParm = Pelbevio.eTax.BootModule.FxParm;
global using HitResult = Pelbevio.eTax.OnlineDeclare.ClassLib.HitResult;
// The OnlineDeclare forms' name/value rows (OD_SB_NameValuePair) are TaxService.ClassLib's TS_SB_NameValuePair.
global using OD_SB_NameValuePair = Pelbevio.eTax.TaxService.ClassLib.TS_SB_NameValuePair;
// The declaration forms of both parts share one View_Temp (the boot tree's declaration-state object).
global using View_Temp = Pelbevio.eTax.OnlineDeclare.ClassLib.View_Temp;
