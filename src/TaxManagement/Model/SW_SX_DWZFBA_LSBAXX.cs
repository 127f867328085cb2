/*
 * Holds one registration record as a flat set of string fields, each exposed through an
 * expression-bodied property that reads or writes its backing field directly. The record groups
 * the domestic payer, the foreign recipient and its bank, the contract with three amounts and
 * their currencies, the responsible tax offices, columns for entry, change and voiding, and links
 * to other records by UUID. Nothing is computed, checked or converted: amounts, dates, codes and
 * flags stay as text exactly as set. Every field is null until assigned, because none has an
 * initializer.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
    /// <summary>
    /// Formatter-based serialization records these private fields by name, so renaming, removing or
    /// retyping one breaks reading instances serialized before the change.
    /// </summary>
    [Serializable]
    public class SW_SX_DWZFBA_LSBAXX
    {
        #region Fields

        /// <summary>
        /// Identifier of this record; ydwzfbauuid further down holds the same kind of identifier
        /// for the original record, which lets one record refer back to another.
        /// </summary>
        private string _dwzfbauuid;
        /// <summary>
        /// The process instance ID is stored as text like the other IDs, so no format or length is
        /// enforced.
        /// </summary>
        private string _lcslid;
        /// <summary>
        /// Kept as a string, so leading zeros in the sequence number survive, which would be lost
        /// if it were parsed into a numeric type.
        /// </summary>
        private string _djxh;
        private string _jnzfrnsrsbh;
        private string _jnzfrdmc;
        private string _jnzfrlxrxm;
        private string _jnzfrlxdh;
        private string _jnzfrdzhzs;
        private string _xzqhszDm;
        private string _jnzfrfhyxDm;
        /// <summary>
        /// Code fields ending in Dm are paired with name fields ending in Mc (this pair, the three
        /// currency pairs and jwskrlxDm/jwskrlxMc); each half is set on its own, so nothing keeps a
        /// name in step with its code.
        /// </summary>
        private string _yhyywdDm;
        private string _yhyywdMc;
        /// <summary>
        /// Account numbers are strings, so long digit runs that would overflow a long, and leading
        /// zeros, are kept as given.
        /// </summary>
        private string _jnzfrfhzh;
        private string _jwskfmc;
        private string _jwskfdz;
        private string _jwskrshyxmc;
        /// <summary>
        /// The foreign recipient's account number is free text, so any spaces, letters or
        /// separators the caller supplies are kept unchanged.
        /// </summary>
        private string _jwskrshzh;
        private string _jwskfssgjhdqszDm;
        private string _jnwjgglbz;
        private string _htdjbh;
        private string _hthm;
        private string _hthxymc;
        /// <summary>
        /// The contract total has its own currency code and name, as do the paid amount and the
        /// current amount; comparing or adding any two amounts needs both the amount strings and
        /// their currency fields, since the figures alone do not show whether they share a
        /// currency.
        /// </summary>
        private string _htzje;
        private string _htzjebzszDm;
        private string _htzjebzszMc;
        /// <summary>
        /// The paid amount is text; for example "0" and "" are different values here, and which one
        /// means nothing paid yet depends on the caller.
        /// </summary>
        private string _yzfje;
        private string _yzfjebzszDm;
        private string _yzfjebzszMc;
        private string _bcfhje;
        private string _bcfhjebzszDm;
        private string _bcfhjebzszMc;
        /// <summary>
        /// The expected payment date is a string with no format check, so a value that does not
        /// parse as a date is stored without complaint.
        /// </summary>
        private string _yjfhrq;
        /// <summary>
        /// The contract validity start and end are set separately, so nothing ensures the start is
        /// not later than the end.
        /// </summary>
        private string _htzxqxq;
        private string _htzxqxz;
        /// <summary>
        /// Two tax office codes are held side by side in separate fields; either can be set without
        /// the other.
        /// </summary>
        private string _zgswjgDsDm;
        private string _zgswjgGsDm;
        /// <summary>
        /// The entry and modification columns (entry person and date, modifier and date) are not
        /// stamped automatically; whoever saves the record must fill them.
        /// </summary>
        private string _lrrDm;
        private string _lrrq;
        private string _xgrDm;
        private string _xgrq;
        private string _sjgsdq;
        private string _slrq;
        private string _zgswjgmc;
        /// <summary>
        /// The void flag, the voiding person's code and the void date are three independent fields,
        /// so setting the flag leaves the other two null unless they are assigned too.
        /// </summary>
        private string _zfbz1;
        private string _zfrDm;
        private string _zfrq1;
        private string _dsjgglm;
        private string _swwstybh;
        private string _jwskrlxDm;
        private string _jwskrlxMc;
        private string _syyhmc1;
        /// <summary>
        /// The status is free text with no list of allowed values here.
        /// </summary>
        private string _bazt;
        /// <summary>
        /// Holds the identifier of the original record; it is null for a record that has not been
        /// linked to one.
        /// </summary>
        private string _ydwzfbauuid;
        /// <summary>
        /// Link to another record by UUID, stored as a plain string with no format check.
        /// </summary>
        private string _fhuuid;
        private string _zstybz;
        private string _fuhswjgDm;
        private string _htxyhzfpzzfbz;
        /// <summary>
        /// Kept alongside hthm, so a contract can be referred to by both its number and this
        /// identifier; the two are not kept in step.
        /// </summary>
        private string _htuuid;
        /// <summary>
        /// The property comment gives "0" for no and "1" for yes, but the type is string, not bool:
        /// an unset value is null rather than "0", so a check for "1" treats both null and "0" as
        /// not an update.
        /// </summary>
        private string _isUpdate;

        #endregion



        #region Properies

        /// <summary>
        ///委托付款登记UUID
        /// </summary>
        public string dwzfbauuid { get => _dwzfbauuid; set => _dwzfbauuid = value; }
        /// <summary>
        ///流程实例ID
        /// </summary>
        public string lcslid { get => _lcslid; set => _lcslid = value; }
        /// <summary>
        ///登记序号
        /// </summary>
        public string djxh { get => _djxh; set => _djxh = value; }
        /// <summary>
        ///纳税人识别号
        /// </summary>
        public string jnzfrnsrsbh { get => _jnzfrnsrsbh; set => _jnzfrnsrsbh = value; }
        /// <summary>
        ///纳税人_代码
        /// </summary>
        public string jnzfrdmc { get => _jnzfrdmc; set => _jnzfrdmc = value; }
        /// <summary>
        ///联系人
        /// </summary>
        public string jnzfrlxrxm { get => _jnzfrlxrxm; set => _jnzfrlxrxm = value; }
        /// <summary>
        ///联系电话
        /// </summary>
        public string jnzfrlxdh { get => _jnzfrlxdh; set => _jnzfrlxdh = value; }
        /// <summary>
        ///单证号码
        /// </summary>
        public string jnzfrdzhzs { get => _jnzfrdzhzs; set => _jnzfrdzhzs = value; }
        /// <summary>
        ///行政区划_编码
        /// </summary>
        public string xzqhszDm { get => _xzqhszDm; set => _xzqhszDm = value; }
        /// <summary>
        ///纳税人_分行营:行符_代码
        /// </summary>
        public string jnzfrfhyxDm { get => _jnzfrfhyxDm; set => _jnzfrfhyxDm = value; }
        /// <summary>
        ///银行营业网点_代码
        /// </summary>
        public string yhyywdDm { get => _yhyywdDm; set => _yhyywdDm = value; }
        /// <summary>
        ///银行营业网点_名称
        /// </summary>
        public string yhyywdMc { get => _yhyywdMc; set => _yhyywdMc = value; }
        /// <summary>
        ///纳税人_分行:账__行号
        /// </summary>
        public string jnzfrfhzh { get => _jnzfrfhzh; set => _jnzfrfhzh = value; }
        /// <summary>
        ///境外_收款_方名称
        /// </summary>
        public string jwskfmc { get => _jwskfmc; set => _jwskfmc = value; }
        /// <summary>
        ///境外_收款_方_地址
        /// </summary>
        public string jwskfdz { get => _jwskfdz; set => _jwskfdz = value; }
        /// <summary>
        ///境外_收款人_收_银行_银行名称
        /// </summary>
        public string jwskrshyxmc { get => _jwskrshyxmc; set => _jwskrshyxmc = value; }
        /// <summary>
        ///境外_收款人_收_银行_银行账号
        /// </summary>
        public string jwskrshzh { get => _jwskrshzh; set => _jwskrshzh = value; }
        /// <summary>
        ///境外_收款_方所_属_国家地区_代码
        /// </summary>
        public string jwskfssgjhdqszDm { get => _jwskfssgjhdqszDm; set => _jwskfssgjhdqszDm = value; }
        /// <summary>
        ///境外注册等于企业的 统一社会信用代码
        /// </summary>
        public string jnwjgglbz { get => _jnwjgglbz; set => _jnwjgglbz = value; }
        /// <summary>
        ///合同登记_编号
        /// </summary>
        public string htdjbh { get => _htdjbh; set => _htdjbh = value; }
        /// <summary>
        ///合同号码
        /// </summary>
        public string hthm { get => _hthm; set => _hthm = value; }

        /// <summary>
        ///合同号码 code
        /// </summary>
        public string htuuid { get => _htuuid; set => _htuuid = value; }
        /// <summary>
        ///合同_协议_名称
        /// </summary>
        public string hthxymc { get => _hthxymc; set => _hthxymc = value; }
        /// <summary>
        ///合同总金额
        /// </summary>
        public string htzje { get => _htzje; set => _htzje = value; }
        /// <summary>
        ///合同总金额_币种_税收_代码
        /// </summary>
        public string htzjebzszDm { get => _htzjebzszDm; set => _htzjebzszDm = value; }
        /// <summary>
        ///合同总金额_币种_税收_名称
        /// </summary>
        public string htzjebzszMc { get => _htzjebzszMc; set => _htzjebzszMc = value; }
        /// <summary>
        ///已支付金额
        /// </summary>
        public string yzfje { get => _yzfje; set => _yzfje = value; }
        /// <summary>
        ///已支付金额_币种_税收_代码
        /// </summary>
        public string yzfjebzszDm { get => _yzfjebzszDm; set => _yzfjebzszDm = value; }
        /// <summary>
        ///已支付金额_币种_税收_名称
        /// </summary>
        public string yzfjebzszMc { get => _yzfjebzszMc; set => _yzfjebzszMc = value; }
        /// <summary>
        ///本次付汇金额 (人民币)
        /// </summary>
        public string bcfhje { get => _bcfhje; set => _bcfhje = value; }
        /// <summary>
        ///本次付汇金额 (人民币)_币种_税收_代码
        /// </summary>
        public string bcfhjebzszDm { get => _bcfhjebzszDm; set => _bcfhjebzszDm = value; }
        /// <summary>
        ///本次付汇金额 (人民币)_币种_税收_名称
        /// </summary>
        public string bcfhjebzszMc { get => _bcfhjebzszMc; set => _bcfhjebzszMc = value; }
        /// <summary>
        ///预计_付汇_日期
        /// </summary>
        public string yjfhrq { get => _yjfhrq; set => _yjfhrq = value; }
        /// <summary>
        ///合同正式_起_效期
        /// </summary>
        public string htzxqxq { get => _htzxqxq; set => _htzxqxq = value; }
        /// <summary>
        ///合同正式_止_效期
        /// </summary>
        public string htzxqxz { get => _htzxqxz; set => _htzxqxz = value; }
        /// <summary>
        ///主管_税务_机关_登记_代码
        /// </summary>
        public string zgswjgDsDm { get => _zgswjgDsDm; set => _zgswjgDsDm = value; }
        /// <summary>
        ///主管_税务_机关_国税_代码
        /// </summary>
        public string zgswjgGsDm { get => _zgswjgGsDm; set => _zgswjgGsDm = value; }
        /// <summary>
        ///录入人_代码
        /// </summary>
        public string lrrDm { get => _lrrDm; set => _lrrDm = value; }
        /// <summary>
        ///录入时间
        /// </summary>
        public string lrrq { get => _lrrq; set => _lrrq = value; }
        /// <summary>
        ///修改人代码
        /// </summary>
        public string xgrDm { get => _xgrDm; set => _xgrDm = value; }
        /// <summary>
        ///修改日期
        /// </summary>
        public string xgrq { get => _xgrq; set => _xgrq = value; }
        /// <summary>
        ///数据_归属地区
        /// </summary>
        public string sjgsdq { get => _sjgsdq; set => _sjgsdq = value; }
        /// <summary>
        ///受理日期
        /// </summary>
        public string slrq { get => _slrq; set => _slrq = value; }
        /// <summary>
        ///主管_税务_机关_名称
        /// </summary>
        public string zgswjgmc { get => _zgswjgmc; set => _zgswjgmc = value; }
        /// <summary>
        ///作废_标志
        /// </summary>
        public string zfbz1 { get => _zfbz1; set => _zfbz1 = value; }
        /// <summary>
        ///作废_人代码
        /// </summary>
        public string zfrDm { get => _zfrDm; set => _zfrDm = value; }
        /// <summary>
        ///作废_日期
        /// </summary>
        public string zfrq1 { get => _zfrq1; set => _zfrq1 = value; }
        /// <summary>
        ///电算_机关_管理码
        /// </summary>
        public string dsjgglm { get => _dsjgglm; set => _dsjgglm = value; }
        /// <summary>
        ///外部_系统_业务编号
        /// </summary>
        public string swwstybh { get => _swwstybh; set => _swwstybh = value; }
        /// <summary>
        ///境外_收款人_类型_代码
        /// </summary>
        public string jwskrlxDm { get => _jwskrlxDm; set => _jwskrlxDm = value; }
        /// <summary>
        ///境外_收款人_类型_名称
        /// </summary>
        public string jwskrlxMc { get => _jwskrlxMc; set => _jwskrlxMc = value; }
        /// <summary>
        ///商业银行_名称1
        /// </summary>
        public string syyhmc1 { get => _syyhmc1; set => _syyhmc1 = value; }
        /// <summary>
        ///办理_状态
        /// </summary>
        public string bazt { get => _bazt; set => _bazt = value; }
        /// <summary>
        ///原委托付款登记UUID
        /// </summary>
        public string ydwzfbauuid { get => _ydwzfbauuid; set => _ydwzfbauuid = value; }
        /// <summary>
        ///费汇UUID
        /// </summary>
        public string fhuuid { get => _fhuuid; set => _fhuuid = value; }
        /// <summary>
        ///暂_停付_税标志
        /// </summary>
        public string zstybz { get => _zstybz; set => _zstybz = value; }
        /// <summary>
        ///付汇_税务_机关_代码
        /// </summary>
        public string fuhswjgDm { get => _fuhswjgDm; set => _fuhswjgDm = value; }
        /// <summary>
        ///合同_协议_支付_方式
        /// </summary>
        public string htxyhzfpzzfbz { get => _htxyhzfpzzfbz; set => _htxyhzfpzzfbz = value; }

        /// <summary>
        /// 是否是修改 0 否 1 是
        /// </summary>
        public string isUpdate { get => _isUpdate; set => _isUpdate = value; }
        #endregion
    }

}
