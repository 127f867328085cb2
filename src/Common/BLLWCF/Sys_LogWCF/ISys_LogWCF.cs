namespace Pelbevio.eTax.Common.BLLWCF.Sys_LogWCF {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Sys_LogWCF.ISys_LogWCF")]
    public interface ISys_LogWCF {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISys_LogWCF/ExecOpr", ReplyAction="http://tempuri.org/ISys_LogWCF/ExecOprResponse")]
        WcfMsg ExecOpr(Pelbevio.eTax.Common.IBLL.EnumSys_Log oprtype, string parmlststr);
    }
}
