// Helpers of the class libraries that forms of other parts call by their plain names (each part once had its own
// copy): the pick-list entries (Fpyy forms), SafeVerify (TaxAgent forms, OnlineDeclare.ClassLib),
// FtpUpload (Dalneren forms), ExtractLog (OnlineDeclare forms).
global using SelectEntity = Pelbevio.eTax.TaxProfessionService.ClassLib.SelectEntity;
global using GetSelectEntity = Pelbevio.eTax.TaxProfessionService.ClassLib.GetSelectEntity;
global using SafeVerify = Pelbevio.eTax.TaxService.ClassLib.SafeVerify;
global using FtpUpload = Pelbevio.eTax.TaxManagement.ClassLib.FtpUpload;
global using ExtractLog = Pelbevio.eTax.TaxService.ClassLib.ExtractLog;
