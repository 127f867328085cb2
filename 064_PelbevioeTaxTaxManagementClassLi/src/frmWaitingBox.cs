// The Fpyy, Dalneren and TaxManagement forms call the wait box as frmWaitingBox or WaitFormService; it is WaitFormService.
global using frmWaitingBox = Pelbevio.eTax.TaxManagement.ClassLib.WaitFormService;
global using WaitFormService = Pelbevio.eTax.TaxManagement.ClassLib.WaitFormService;
