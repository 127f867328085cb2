/*
 * Submits one business request to the SOAP gateway and unwraps its reply. When either attachment
 * field in SxParm is set, the content is first wrapped with them in an XML package and compressed;
 * otherwise it goes as given. A failed call returns the gateway's raw value with Flag false.
 */
using System;
using Pelbevio.eTax.Common.Http4J;

namespace Pelbevio.eTax.TaxManagement.ClassLib
{
    /// <summary>
    /// 涉税事项服务：经SOAP网关 doService 按服务名提交业务报文(DzCfg.xml地址)，
    /// 附件编号与明细(SxParm.wjbh/wjmx)随交易提交。
    /// </summary>
    public class SxSoapClient
    {
        public SxResult Submit_Request(string inServiceId, string inContent)
        {
            string content = inContent;
            // Either field alone switches to the package form, and escaping each value keeps
            // characters such as < or & from breaking the wrapper.
            if (!string.IsNullOrEmpty(SxParm.wjbh) || !string.IsNullOrEmpty(SxParm.wjmx))
            {
                // 附件随业务报文一同提交：<sxPackage><wjbh/><wjmx/><content/></sxPackage> 压缩后发送
                content = JSoapService.Compress("<sxPackage><wjbh>" + System.Security.SecurityElement.Escape(SxParm.wjbh)
                    + "</wjbh><wjmx>" + System.Security.SecurityElement.Escape(SxParm.wjmx)
                    + "</wjmx><content>" + System.Security.SecurityElement.Escape(inContent ?? string.Empty) + "</content></sxPackage>");
            }
            JResult result = JSoapService.DoService(Pelbevio.eTax.Common.Security.DzCfg.GetUrlNew().Trim(), inServiceId, content,
                SxParm.SH, SxParm.DJXH, SxParm.flow, SxParm.GetTranSeq("0000"));
            if (result.Flag != EnumJFlag.Success) return new SxResult { Flag = false, Value = result.Value };
            return new SxResult { Flag = true, Value = JSoapService.GetBusinessContent(result.Value) };
        }
    }
}
