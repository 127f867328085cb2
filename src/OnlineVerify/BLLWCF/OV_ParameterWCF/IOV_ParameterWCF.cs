namespace Pelbevio.eTax.OnlineVerify.BLLWCF.OV_ParameterWCF
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName = "OV_ParameterWCF.IOV_ParameterWCF")]
    public interface IOV_ParameterWCF
    {
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IOV_ParameterWCF/ExecOpr", ReplyAction = "http://tempuri.org/IOV_ParameterWCF/ExecOprResponse")]
        WcfMsg ExecOpr(Pelbevio.eTax.OnlineVerify.IBLL.EnumOV_Parameter oprtype, object[] parmlst);
    }
}
