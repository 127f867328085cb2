namespace Pelbevio.eTax.OnlineVerify.BLLWCF.OV_TaxDataNetWCF
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName = "OV_TaxDataNetWCF.IOV_TaxDataNetWCF")]
    public interface IOV_TaxDataNetWCF
    {
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IOV_TaxDataNetWCF/ExecOpr", ReplyAction = "http://tempuri.org/IOV_TaxDataNetWCF/ExecOprResponse")]
        WcfMsg ExecOpr(Pelbevio.eTax.OnlineVerify.IBLL.EnumOV_TaxDataNet oprtype, object[] parmlst);
    }
}
