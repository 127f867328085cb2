namespace Pelbevio.eTax.OnlineVerify.BLLWCF.OV_TaxDataYSWCF
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName = "OV_TaxDataYSWCF.IOV_TaxDataYSWCF")]
    public interface IOV_TaxDataYSWCF
    {
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IOV_TaxDataYSWCF/ExecOpr", ReplyAction = "http://tempuri.org/IOV_TaxDataYSWCF/ExecOprResponse")]
        WcfMsg ExecOpr(Pelbevio.eTax.OnlineVerify.IBLL.EnumOV_TaxDataYS oprtype, object[] parmlst);
    }
}
