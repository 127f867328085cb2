namespace Pelbevio.eTax.OnlineVerify.BLLWCF.OV_FileManagerWCF
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName = "OV_FileManagerWCF.IOV_FileManagerWCF")]
    public interface IOV_FileManagerWCF
    {
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IOV_FileManagerWCF/ExecOpr", ReplyAction = "http://tempuri.org/IOV_FileManagerWCF/ExecOprResponse")]
        WcfMsg ExecOpr(Pelbevio.eTax.OnlineVerify.IBLL.EnumOV_FileManager oprtype, object[] parmlst);
    }
}
