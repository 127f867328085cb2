/*
 * Submits a tax-matter request by service id and content through a new SxSoapClient on each call,
 * and returns that client's SxResult unchanged.
 */
namespace Pelbevio.eTax.TaxManagement.ClassLib
{
    /// <summary>
    /// 涉税事项服务(资料报送、项目登记)，与SxSoapClient同一交易
    /// </summary>
    public class SxSoap
    {
        public SxResult Submit_Request(string inServiceId, string inContent)
        {
            return new SxSoapClient().Submit_Request(inServiceId, inContent);
        }
    }
}
