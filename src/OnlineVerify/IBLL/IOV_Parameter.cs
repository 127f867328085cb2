/*
 * Declares OV_Parameter access: read a model by Name, write it back with Update, and GetIndexCode,
 * which returns a string.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.OnlineVerify.Model;

namespace Pelbevio.eTax.OnlineVerify.IBLL
{
    /// <summary>
    /// 接口层OV_Parameter
    /// </summary>
    public interface IOV_Parameter
    {
        bool Update(Pelbevio.eTax.OnlineVerify.Model.OV_Parameter model);
        Pelbevio.eTax.OnlineVerify.Model.OV_Parameter GetModel(string Name);
        string GetIndexCode();
    }
}
