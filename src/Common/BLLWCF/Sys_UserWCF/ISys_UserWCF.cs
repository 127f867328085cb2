namespace Pelbevio.eTax.Common.BLLWCF.Sys_UserWCF {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Sys_UserWCF.ISys_UserWCF")]
    public interface ISys_UserWCF {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISys_UserWCF/ExecOpr", ReplyAction="http://tempuri.org/ISys_UserWCF/ExecOprResponse")]
        WcfMsg ExecOpr(Pelbevio.eTax.Common.IBLL.EnumSys_User oprtype, string parmlststr);
    }
}
