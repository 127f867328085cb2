/*
 * Carries one row of 26 string values addressed only by position, A1 through A26, with no meaning
 * attached in the code itself. Each property passes straight through to its backing field: nothing
 * is validated, trimmed or parsed, and unset properties return null. Code that fills or reads a
 * row must agree on which number holds which value, since the type gives no other clue.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
    /// <summary>
    /// [Serializable] makes runtime serialization write the private fields _A1 to _A26 by name, so
    /// renaming a field changes the serialized shape even if its property keeps its name.
    /// </summary>
    [Serializable]
    public class EnterpriseIncomeTaxAssessmentRow
    {
        string _A1;
        string _A2;
        string _A3;
        string _A4;
        string _A5;
        string _A6;
        string _A7;
        string _A8;
        string _A9;
        string _A10;
        string _A11;
        string _A12;
        string _A13;
        string _A14;
        string _A15;
        string _A16;
        string _A17;
        string _A18;
        string _A19;
        string _A20;
        string _A21;
        string _A22;
        string _A23;
        string _A24;
        string _A25;
        string _A26;

        /// <summary>
        /// An explicit public parameterless constructor. Keep it if other constructors are added,
        /// because code that creates rows without arguments needs it.
        /// </summary>
        public EnterpriseIncomeTaxAssessmentRow()
        {
        }
        /// <summary>
        /// Numbering starts at 1, not 0, so a caller mapping a zero-based position i must use
        /// property A(i+1): position 0 goes to A1 and position 25 to A26.
        /// </summary>
        public string A1
        {
            get { return _A1; }
            set { _A1 = value; }
        }
        public string A2
        {
            get { return _A2; }
            set { _A2 = value; }
        }
        public string A3
        {
            get { return _A3; }
            set { _A3 = value; }
        }
        public string A4
        {
            get { return _A4; }
            set { _A4 = value; }
        }
        public string A5
        {
            get { return _A5; }
            set { _A5 = value; }
        }
        public string A6
        {
            get { return _A6; }
            set { _A6 = value; }
        }
        public string A7
        {
            get { return _A7; }
            set { _A7 = value; }
        }
        public string A8
        {
            get { return _A8; }
            set { _A8 = value; }
        }
        public string A9
        {
            get { return _A9; }
            set { _A9 = value; }
        }
        public string A10
        {
            get { return _A10; }
            set { _A10 = value; }
        }
        public string A11
        {
            get { return _A11; }
            set { _A11 = value; }
        }
        public string A12
        {
            get { return _A12; }
            set { _A12 = value; }
        }
        public string A13
        {
            get { return _A13; }
            set { _A13 = value; }
        }
        public string A14
        {
            get { return _A14; }
            set { _A14 = value; }
        }
        public string A15
        {
            get { return _A15; }
            set { _A15 = value; }
        }
        public string A16
        {
            get { return _A16; }
            set { _A16 = value; }
        }
        public string A17
        {
            get { return _A17; }
            set { _A17 = value; }
        }
        public string A18
        {
            get { return _A18; }
            set { _A18 = value; }
        }
        public string A19
        {
            get { return _A19; }
            set { _A19 = value; }
        }
        public string A20
        {
            get { return _A20; }
            set { _A20 = value; }
        }
        public string A21
        {
            get { return _A21; }
            set { _A21 = value; }
        }
        public string A22
        {
            get { return _A22; }
            set { _A22 = value; }
        }
        public string A23
        {
            get { return _A23; }
            set { _A23 = value; }
        }
        public string A24
        {
            get { return _A24; }
            set { _A24 = value; }
        }
        public string A25
        {
            get { return _A25; }
            set { _A25 = value; }
        }
        /// <summary>
        /// A26 is the last slot. A 27th value has nowhere to go and would need a new field and
        /// property.
        /// </summary>
        public string A26
        {
            get { return _A26; }
            set { _A26 = value; }
        }
    }
}
