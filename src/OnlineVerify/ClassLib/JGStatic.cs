/*
 * One row of freight statistics. JG1 holds the label text, and SumC1, SumJ1 and SumS1 hold the
 * count and two totals as strings.
 */
namespace Pelbevio.eTax.OnlineVerify.ClassLib
{
    public class JGStatic
    {
        private string JG;

        public string JG1
        {
            get { return JG; }
            set { JG = value; }
        }

        private string SumC;

        public string SumC1
        {
            get { return SumC; }
            set { SumC = value; }
        }

        private string SumJ;

        public string SumJ1
        {
            get { return SumJ; }
            set { SumJ = value; }
        }

        private string SumS;

        public string SumS1
        {
            get { return SumS; }
            set { SumS = value; }
        }

    }
}
