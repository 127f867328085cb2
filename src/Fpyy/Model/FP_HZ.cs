/*
 * Three-string record. Inside this class the property named DateTime hides System.DateTime, so any
 * use of the type here needs the full name System.DateTime.
 */
using System;

namespace Pelbevio.eTax.Fpyy.Model
{
    public class FP_HZ
    {
        private string _sssxmc;//事实数项目名称
        private string _dateTime;//办税时限
        private string _ywlsh;//办税流水号

        public string Sssxmc
        {
            get { return _sssxmc; }
            set { _sssxmc = value;}
        }
        public string DateTime
        {
            get { return _dateTime; }
            set { _dateTime = value; }
        }

        public string Ywlsh
        {
            get { return _ywlsh; }
            set { _ywlsh = value; }
        }

    }
}
