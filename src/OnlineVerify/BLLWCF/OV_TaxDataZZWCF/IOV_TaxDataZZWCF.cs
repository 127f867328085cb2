namespace Pelbevio.eTax.OnlineVerify.BLLWCF.OV_TaxDataZZWCF
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName = "OV_TaxDataZZWCF.IOV_TaxDataZZWCF")]
    public interface IOV_TaxDataZZWCF
    {
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IOV_TaxDataZZWCF/ExecOpr", ReplyAction = "http://tempuri.org/IOV_TaxDataZZWCF/ExecOprResponse")]
        WcfMsg ExecOpr(Pelbevio.eTax.OnlineVerify.IBLL.EnumOV_TaxDataZZ oprtype, object[] parmlst);
    }
}
