namespace Pelbevio.eTax.Common.BLLWCF.Sys_CompTreeWCF {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Sys_CompTreeWCF.ISys_CompTreeWCF")]
    public interface ISys_CompTreeWCF {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISys_CompTreeWCF/ExecOpr", ReplyAction="http://tempuri.org/ISys_CompTreeWCF/ExecOprResponse")]
        WcfMsg ExecOpr(Pelbevio.eTax.Common.IBLL.EnumSys_CompTree oprtype, string parmlststr);
    }
}
