// Helpers of one class library that the forms of the other parts call by their plain names (each part once had
// its own copy): the TaxService forms reach FullScreenForm, the OnlineDeclare and Fpyy forms HSSFOp.
global using FullScreenForm = Pelbevio.eTax.OnlineDeclare.ClassLib.FullScreenForm;
global using HSSFOp = Pelbevio.eTax.TaxService.ClassLib.HSSFOp;
// The parameters of the remote session (FxParm) are BootModule's; HitResult is this library's.
global using FxParm = Pelbevio.eTax.BootModule.FxParm;
global using HitResult = Pelbevio.eTax.OnlineDeclare.ClassLib.HitResult;
