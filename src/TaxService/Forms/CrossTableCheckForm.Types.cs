/*
 * Declares, inside the form class, a private enum of sheet form numbers plus small immutable types
 * for grouping and summarising rows. The three key classes compare by value. Equals checks each
 * component with EqualityComparer<T>.Default, and GetHashCode mixes the component hashes with a
 * multiply-by-31 and XOR, so equal components give equal hashes and the keys can serve in
 * dictionaries and sets. The summary classes only carry values. Each property is assigned once in
 * the constructor and has a private setter, so instances do not change afterwards.
 */
using System.Collections.Generic;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_HBS_SBB
    {
        /// <summary>
        /// 环保税各表的表单号（工作表 Tag）
        /// </summary>
        private enum EnumBDH
        {
            /// <summary>
            /// These are the same integers that fpSpread1_ComboSelChange compares with the sheet
            /// Tag, but that handler uses literals rather than this enum, so changing a value here
            /// does not change its branching.
            /// </summary>
            BDH_10121000 = 10121000,
            BDH_10121001 = 10121001,
            BDH_10121002 = 10121002,
            BDH_10121003 = 10121003,
            BDH_10121004 = 10121004,
            BDH_10121005 = 10121005
        }

        /// <summary>
        /// 分组键：征收品目、征收子目、税源编号（按值比较）
        /// </summary>
        private sealed class KeyTriple<TZspm, TZszm, TSybh>
        {
            /// <summary>
            /// Only the constructor assigns these, so a key's hash cannot shift while it is stored
            /// in a hash-based collection.
            /// </summary>
            public TZspm zspm { get; private set; }
            public TZszm zszm { get; private set; }
            public TSybh sybh { get; private set; }

            public KeyTriple(TZspm zspm, TZszm zszm, TSybh sybh)
            {
                this.zspm = zspm;
                this.zszm = zszm;
                this.sybh = sybh;
            }

            public override bool Equals(object obj)
            {
                // The as cast yields null for null or for any other type, including a KeyTriple
                // with different type arguments, so those cases return false instead of throwing.
                KeyTriple<TZspm, TZszm, TSybh> o = obj as KeyTriple<TZspm, TZszm, TSybh>;
                // The default comparer treats two null components as equal and compares strings by
                // ordinal value.
                return o != null && EqualityComparer<TZspm>.Default.Equals(zspm, o.zspm)
                    && EqualityComparer<TZszm>.Default.Equals(zszm, o.zszm)
                    && EqualityComparer<TSybh>.Default.Equals(sybh, o.sybh);
            }

            public override int GetHashCode()
            {
                // Null components hash as 0 under the default comparer, and overflow wraps in the
                // default unchecked context. Example: component hashes 1, 2 and 3 give ((31 ^ 2) *
                // 31) ^ 3 = (29 * 31) ^ 3 = 899 ^ 3 = 896.
                return ((EqualityComparer<TZspm>.Default.GetHashCode(zspm) * 31) ^ EqualityComparer<TZszm>.Default.GetHashCode(zszm)) * 31
                    ^ EqualityComparer<TSybh>.Default.GetHashCode(sybh);
            }
        }

        /// <summary>
        /// 分组键：征收品目、征收子目（按值比较）
        /// </summary>
        private sealed class KeyPairA<TZspm, TZszm>
        {
            public TZspm zspm { get; private set; }
            public TZszm zszm { get; private set; }

            public KeyPairA(TZspm zspm, TZszm zszm)
            {
                this.zspm = zspm;
                this.zszm = zszm;
            }

            public override bool Equals(object obj)
            {
                KeyPairA<TZspm, TZszm> o = obj as KeyPairA<TZspm, TZszm>;
                return o != null && EqualityComparer<TZspm>.Default.Equals(zspm, o.zspm)
                    && EqualityComparer<TZszm>.Default.Equals(zszm, o.zszm);
            }

            public override int GetHashCode()
            {
                // Component order matters: hashes 1 and 2 give 31 ^ 2 = 29, while 2 and 1 give 62
                // ^ 1 = 63.
                return (EqualityComparer<TZspm>.Default.GetHashCode(zspm) * 31) ^ EqualityComparer<TZszm>.Default.GetHashCode(zszm);
            }
        }

        /// <summary>
        /// 分组键：征收品目、税源编号（按值比较）
        /// </summary>
        private sealed class KeyPairB<TZspm, TSybh>
        {
            public TZspm zspm { get; private set; }
            public TSybh sybh { get; private set; }

            public KeyPairB(TZspm zspm, TSybh sybh)
            {
                this.zspm = zspm;
                this.sybh = sybh;
            }

            public override bool Equals(object obj)
            {
                // KeyPairB is a separate type from KeyPairA, so a KeyPairA and a KeyPairB holding
                // the same values never compare equal.
                KeyPairB<TZspm, TSybh> o = obj as KeyPairB<TZspm, TSybh>;
                return o != null && EqualityComparer<TZspm>.Default.Equals(zspm, o.zspm)
                    && EqualityComparer<TSybh>.Default.Equals(sybh, o.sybh);
            }

            public override int GetHashCode()
            {
                return (EqualityComparer<TZspm>.Default.GetHashCode(zspm) * 31) ^ EqualityComparer<TSybh>.Default.GetHashCode(sybh);
            }
        }

        /// <summary>
        /// 汇总行（大气、水污染物）：品目、子目及名称、税源编号、排放口名称、合计数
        /// </summary>
        private sealed class TaxSummaryRow<TZspm, TZszm, TZspmmc, TZszmmc, TSybh, TPfkmc, TAmount>
        {
            public TZspm zspm { get; private set; }
            public TZszm zszm { get; private set; }
            public TZspmmc zspmmc { get; private set; }
            public TZszmmc zszmmc { get; private set; }
            public TSybh sybh { get; private set; }
            public TPfkmc pfkmc { get; private set; }
            /// <summary>
            /// The class does no arithmetic on this amount, so any totalling must be done before
            /// the row is constructed.
            /// </summary>
            public TAmount byysgtfwppl { get; private set; }

            /// <summary>
            /// Arguments are positional, and several parameters may share a type argument such as
            /// string, so passing them in the wrong order still compiles.
            /// </summary>
            public TaxSummaryRow(TZspm zspm, TZszm zszm, TZspmmc zspmmc, TZszmmc zszmmc, TSybh sybh, TPfkmc pfkmc, TAmount byysgtfwppl)
            {
                this.zspm = zspm;
                this.zszm = zszm;
                this.zspmmc = zspmmc;
                this.zszmmc = zszmmc;
                this.sybh = sybh;
                this.pfkmc = pfkmc;
                this.byysgtfwppl = byysgtfwppl;
            }
        }

        /// <summary>
        /// 汇总行（固体废物）：品目、子目及名称、合计数
        /// </summary>
        private sealed class SummaryA<TZspm, TZszm, TZspmmc, TZszmmc, TAmount>
        {
            public TZspm zspm { get; private set; }
            public TZszm zszm { get; private set; }
            public TZspmmc zspmmc { get; private set; }
            public TZszmmc zszmmc { get; private set; }
            public TAmount byysgtfwppl { get; private set; }

            public SummaryA(TZspm zspm, TZszm zszm, TZspmmc zspmmc, TZszmmc zszmmc, TAmount byysgtfwppl)
            {
                this.zspm = zspm;
                this.zszm = zszm;
                this.zspmmc = zspmmc;
                this.zszmmc = zszmmc;
                this.byysgtfwppl = byysgtfwppl;
            }
        }

        /// <summary>
        /// 汇总行（噪声）：品目及名称、税源编号、排放口名称、合计数
        /// </summary>
        private sealed class SummaryB<TZspm, TZspmmc, TSybh, TPfkmc, TAmount>
        {
            /// <summary>
            /// Unlike TaxSummaryRow, this row has no sub-item fields, so rows that differ only in
            /// sub-item cannot be told apart here.
            /// </summary>
            public TZspm zspm { get; private set; }
            public TZspmmc zspmmc { get; private set; }
            public TSybh sybh { get; private set; }
            public TPfkmc pfkmc { get; private set; }
            public TAmount byysgtfwppl { get; private set; }

            public SummaryB(TZspm zspm, TZspmmc zspmmc, TSybh sybh, TPfkmc pfkmc, TAmount byysgtfwppl)
            {
                this.zspm = zspm;
                this.zspmmc = zspmmc;
                this.sybh = sybh;
                this.pfkmc = pfkmc;
                this.byysgtfwppl = byysgtfwppl;
            }
        }
    }
}
