namespace Pelbevio.eTax.Common.BLLWCF.Sys_AuthWCF {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Sys_AuthWCF.ISys_AuthWCF")]
    public interface ISys_AuthWCF {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISys_AuthWCF/ExecOpr", ReplyAction="http://tempuri.org/ISys_AuthWCF/ExecOprResponse")]
        WcfMsg ExecOpr(Pelbevio.eTax.Common.IBLL.EnumSys_Auth oprtype, string parmlststr);
    }
}
