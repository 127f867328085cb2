// PublicInfo is one class (Pelbevio.eTax.Common.Model.PublicInfo, state and methods). Files that import both
// Common.Model and Common.Public read the bare name PublicInfo as that class.
global using PublicInfo = Pelbevio.eTax.Common.Model.PublicInfo;
