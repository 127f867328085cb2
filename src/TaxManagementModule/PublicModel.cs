// The TaxManagement module views read the same shared state (the chosen tax matter) as the FoundationInfomation
// module: one PublicModel serves both.
global using PublicModel = Pelbevio.eTax.FoundationInfomationModule.PublicModel;
