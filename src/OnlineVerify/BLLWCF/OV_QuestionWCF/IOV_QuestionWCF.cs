namespace Pelbevio.eTax.OnlineVerify.BLLWCF.OV_QuestionWCF
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName = "OV_QuestionWCF.IOV_QuestionWCF")]
    public interface IOV_QuestionWCF
    {
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IOV_QuestionWCF/ExecOpr", ReplyAction = "http://tempuri.org/IOV_QuestionWCF/ExecOprResponse")]
        WcfMsg ExecOpr(Pelbevio.eTax.OnlineVerify.IBLL.EnumOV_Question oprtype, object[] parmlst);
    }
}
