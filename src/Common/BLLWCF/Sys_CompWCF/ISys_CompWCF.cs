namespace Pelbevio.eTax.Common.BLLWCF.Sys_CompWCF {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Sys_CompWCF.ISys_CompWCF")]
    public interface ISys_CompWCF {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISys_CompWCF/ExecOpr", ReplyAction="http://tempuri.org/ISys_CompWCF/ExecOprResponse")]
        WcfMsg ExecOpr(Pelbevio.eTax.Common.IBLL.EnumSys_Comp oprtype, string parmlststr);
    }
}
