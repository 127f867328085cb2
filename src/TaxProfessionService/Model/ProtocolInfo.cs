/*
 * Pairs one ProInfo with a list of ProProjectInfo rows, and both are created non-null when a
 * ProtocolInfo is constructed.
 */
using System.Collections.Generic;

namespace Pelbevio.eTax.TaxProfessionService.Model
{
   public class ProtocolInfo
    {
        public ProInfo objProInfo = new ProInfo();
        public List<ProProjectInfo> objLstProProjectInfo = new List<ProProjectInfo>();
    }
}
