/*
 * Sends a request to the gateway with the company's taxpayer ID, its tax office code and a
 * transaction number, and turns the gateway result into a DsResult. Both shorter overloads pass
 * the company's FxDjxh as the registration number. Each call also sets SxParm.cs_fh_dm, which is
 * shared state read after the call.
 */
using System;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 地税服务：经SOAP网关 doService 按服务名提交已压缩(gzip+base64)的业务报文(DzCfg.xml地址)，
    /// 成功时返回解压后的业务报文，失败时返回服务端的提示信息。
    /// </summary>
    public class DsSoap
    {
        public DsResult Submit_Request(string inServiceId, string inContent)
        {
            return Submit_Request(inServiceId, inContent, PublicInfo.Sys_Comp.FxDjxh);
        }

        public DsResult Submit_Request(string inServiceId, string inContent, Enum inMSY)
        {
            return Submit_Request(inServiceId, inContent, PublicInfo.Sys_Comp.FxDjxh);
        }

        /// <summary>
        /// 以给定的登记序号提交
        /// </summary>
        public DsResult Submit_Request(string inServiceId, string inContent, string inDjxh)
        {
            Sys_Comp comp = PublicInfo.Sys_Comp;
            // An existing DsParm.tranSeq is reused. Only an empty one triggers GetTranSeq, which
            // also stores the new value.
            string tranSeq = string.IsNullOrEmpty(DsParm.tranSeq) ? DsParm.GetTranSeq("DS") : DsParm.tranSeq;
            JResult result = JSoapService.DoService(Pelbevio.eTax.Common.Security.DzCfg.GetUrlNew().Trim(), inServiceId, inContent,
                comp.NSRSBH, inDjxh, comp.FxZgswjDm, tranSeq);
            // the return code of the call (复核代码), which the 车船税代收代缴 checks read after each call: the bureau's 00000000 when accepted
            SxParm.cs_fh_dm = result.Flag == EnumJFlag.Success ? "00000000" : string.Empty;
            if (result.Flag != EnumJFlag.Success)
            {
                return new DsResult { Flag = false, Value = result.Value };
            }
            // Only a successful result is run through GetBusinessContent.
            return new DsResult { Flag = true, Value = JSoapService.GetBusinessContent(result.Value) };
        }
    }
}
