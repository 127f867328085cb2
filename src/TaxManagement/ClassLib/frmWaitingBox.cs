// The Fpyy and TaxManagement forms call the wait box as frmWaitingBox; it is WaitFormService.
global using frmWaitingBox = Pelbevio.eTax.TaxManagement.ClassLib.WaitFormService;
