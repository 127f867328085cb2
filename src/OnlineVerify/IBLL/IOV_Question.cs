/*
 * Declares OV_Question operations; Add returns an int rather than a bool, and QueryQuestion
 * returns a DataSet for a filter string and Type.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.OnlineVerify.Model;

namespace Pelbevio.eTax.OnlineVerify.IBLL
{
    /// <summary>
    /// 接口层OV_Question
    /// </summary>
    public interface IOV_Question
    {
        int Add(Pelbevio.eTax.OnlineVerify.Model.OV_Question model);
        DataSet QueryQuestion(string strFilter, string Type);
        bool DeleteEx(string TXWJ);
        bool DeleteTran(List<string> inList);
    }
}
