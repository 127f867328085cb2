/*
 * Holds one serializable record, identified by Bdh, Nd and Djxh, in which several amounts appear
 * twice: once as a string and once as a decimal whose name ends in 2 or _2. No property keeps a
 * pair in step. Setting the string does not change the decimal, and setting the decimal does not
 * change the string. Code that reads both forms has to write both.
 */
using System;

namespace Pelbevio.eTax.OnlineDeclare.Model
{
    [Serializable]
    public class TaxAdjustmentRecord
    {
        private int _bdh;
        public int Bdh
        {
            get { return _bdh; }
            set { _bdh = value; }
        }
        private string _nd;
        public string Nd
        {
            get { return _nd; }
            set { _nd = value; }
        }

        private string _djxh;
        public string Djxh
        {
            get { return _djxh; }
            set { _djxh = value; }
        }

        /// <summary>
        /// This is the string form of the amount. Its decimal twin is Kmbdkse2.
        /// </summary>
        private string _kmbdkse;
        public string Kmbdkse
        {
            get { return _kmbdkse; }
            set { _kmbdkse = value; }
        }

        private string _kshylje;
        public string Kshylje
        {
            get { return _kshylje; }
            set { _kshylje = value; }
        }

        private string _kjzwmbwdksje;
        public string Kjzwmbwdksje
        {
            get { return _kjzwmbwdksje; }
            set { _kjzwmbwdksje = value; }
        }

        private string _hbflqyzrkmbkse;
        public string Hbflqyzrkmbkse
        {
            get { return _hbflqyzrkmbkse; }
            set { _hbflqyzrkmbkse = value; }
        }

        /// <summary>
        /// This decimal twin of Kmbdkse starts at 0 and stays 0 until it is assigned, even if
        /// Kmbdkse already holds text.
        /// </summary>
        private decimal _kmbdkse2 = 0;
        public decimal Kmbdkse2
        {
            get { return _kmbdkse2; }
            set { _kmbdkse2 = value; }
        }

        private decimal _kshylje2 = 0;
        public decimal Kshylje2
        {
            get { return _kshylje2; }
            set { _kshylje2 = value; }
        }

        private decimal _kjzwmbwdksje2 = 0;
        public decimal Kjzwmbwdksje2
        {
            get { return _kjzwmbwdksje2; }
            set { _kjzwmbwdksje2 = value; }
        }



        /// <summary>
        /// Ndq and Ndz are stored as raw strings. Nothing checks their format or their order
        /// against each other.
        /// </summary>
        private string _ndq;
        public string Ndq
        {
            get { return _ndq; }
            set { _ndq = value; }
        }

        private string _ndz;
        public string Ndz
        {
            get { return _ndz; }
            set { _ndz = value; }
        }


        /// <summary>
        /// This is the string form. Its decimal twin is DNKJZYHNDMBDKSE11_2, whose name differs in
        /// case as well as suffix, so search for it without regard to case.
        /// </summary>
        private string _dnkjzyhndmbdkse11;
        public string Dnkjzyhndmbdkse11
        {
            get { return _dnkjzyhndmbdkse11; }
            set { _dnkjzyhndmbdkse11 = value; }
        }

        private decimal _dnkjzyhndmbdkse11_2 = 0;
        public decimal DNKJZYHNDMBDKSE11_2
        {
            get { return _dnkjzyhndmbdkse11_2; }
            set { _dnkjzyhndmbdkse11_2 = value; }
        }



        /// <summary>
        /// This decimal twin of Hbflqyzrkmbkse starts at 0, and it sits apart from the other
        /// decimal twins, after the DNKJZYHNDMBDKSE11 pair.
        /// </summary>
        private decimal _hbflqyzrkmbkse2 = 0;
        public decimal Hbflqyzrkmbkse2
        {
            get { return _hbflqyzrkmbkse2; }
            set { _hbflqyzrkmbkse2 = value; }
        }
    }
}
