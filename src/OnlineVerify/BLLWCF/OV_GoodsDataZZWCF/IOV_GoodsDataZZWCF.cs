namespace Pelbevio.eTax.OnlineVerify.BLLWCF.OV_GoodsDataZZWCF
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName = "OV_GoodsDataZZWCF.IOV_GoodsDataZZWCF")]
    public interface IOV_GoodsDataZZWCF
    {
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IOV_GoodsDataZZWCF/ExecOpr", ReplyAction = "http://tempuri.org/IOV_GoodsDataZZWCF/ExecOprResponse")]
        WcfMsg ExecOpr(Pelbevio.eTax.OnlineVerify.IBLL.EnumOV_GoodsDataZZ oprtype, object[] parmlst);
    }
}
