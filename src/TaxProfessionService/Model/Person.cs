/*
 * Pairs one PersonInfo with a list of PersonInfoCert entries, and both are created non-null when a
 * Person is constructed.
 */
using System.Collections.Generic;

namespace Pelbevio.eTax.TaxProfessionService.Model
{
    public class Person
    {
        public PersonInfo objPersonInfo = new PersonInfo();
        public List<PersonInfoCert> lstPersonCerts = new List<PersonInfoCert>();
       
    }
}
