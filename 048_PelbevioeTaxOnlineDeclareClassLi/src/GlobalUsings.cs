// Helpers of one class library that the forms of the other parts call by their plain names (each part once had
// its own copy): the TaxService forms reach FullScreenForm, the OnlineDeclare and Fpyy forms HSSFOp.
global using FullScreenForm = Pelbevio.eTax.OnlineDeclare.ClassLib.FullScreenForm;
global using HSSFOp = Pelbevio.eTax.TaxService.ClassLib.HSSFOp;
