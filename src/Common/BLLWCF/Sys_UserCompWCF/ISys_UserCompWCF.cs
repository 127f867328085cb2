namespace Pelbevio.eTax.Common.BLLWCF.Sys_UserCompWCF {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Sys_UserCompWCF.ISys_UserCompWCF")]
    public interface ISys_UserCompWCF {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISys_UserCompWCF/ExecOpr", ReplyAction="http://tempuri.org/ISys_UserCompWCF/ExecOprResponse")]
        WcfMsg ExecOpr(Pelbevio.eTax.Common.IBLL.EnumSys_UserComp oprtype, string parmlststr);
    }
}
