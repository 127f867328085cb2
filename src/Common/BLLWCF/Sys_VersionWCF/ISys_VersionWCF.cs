namespace Pelbevio.eTax.Common.BLLWCF.Sys_VersionWCF {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Sys_VersionWCF.ISys_VersionWCF")]
    public interface ISys_VersionWCF {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISys_VersionWCF/ExecOpr", ReplyAction="http://tempuri.org/ISys_VersionWCF/ExecOprResponse")]
        WcfMsg ExecOpr(Pelbevio.eTax.Common.IBLL.EnumSys_Version oprtype, string parmlststr);
    }
}
