namespace Pelbevio.eTax.OnlineDeclare.Model.WQSJCX
{
   /// <summary>
   /// Every amount, period and code is a string, so values keep the text form they were queried in
   /// and are never parsed here.
   /// </summary>
   public class WQSJCX_BBBW_MOD_CWBB_Xjllb
    {
        /// <summary>
        /// _jdname starts as "aa" instead of null, so a row whose report name was never set still
        /// returns that text from JdName.
        /// </summary>
        private string _jdname= "aa";

        /// <summary>
        /// _zcxmmc has no property, so nothing outside this class can read or set it.
        /// </summary>
        private string _zcxmmc;

        /// <summary>
        /// 大项编号
        /// </summary>
        private int? _bdh;

        /// <summary>
        /// 大项编号
        /// </summary>
        public int? BDH { get => _bdh; set => _bdh = value; }
        /// <summary>
        /// 登记序号
        /// </summary>
        private string _djxh;

        /// <summary>
        /// 登记序号
        /// </summary>
        public string djxh { get => _djxh; set => _djxh = value; }
        /// <summary>
        /// 字段中文名
        /// </summary>
        private string _jdg3zwmc;

        /// <summary>
        /// 字段中文名
        /// </summary>
        public string JDG3ZWMC { get => _jdg3zwmc; set => _jdg3zwmc = value; }

        /// <summary>
        /// 凭证序号
        /// </summary>
        private string _pzxh;

        /// <summary>
        /// 凭证序号
        /// </summary>
        public string pzxh { get => _pzxh; set => _pzxh = value; }
        /// <summary>
        /// 税种代码
        /// </summary>
        private string _zsxmdm;

        /// <summary>
        /// 税种代码
        /// </summary>
        public string zsxmdm { get => _zsxmdm; set => _zsxmdm = value; }
        /// <summary>
        /// 税款所属期起
        /// </summary>
        private string _skssqq;

        /// <summary>
        /// 税款所属期起
        /// </summary>
        public string skssqq { get => _skssqq; set => _skssqq = value; }
        /// <summary>
        /// 税款所属期止
        /// </summary>
        private string _skssqz;

        /// <summary>
        /// 税款所属期止
        /// </summary>
        public string skssqz { get => _skssqz; set => _skssqz = value; }
        /// <summary>
        /// 要素凭证种类代码
        /// </summary>
        private string _yzpzzldm;

        /// <summary>
        /// 要素凭证种类代码
        /// </summary>
        public string yzpzzldm { get => _yzpzzldm; set => _yzpzzldm = value; }
        /// <summary>
        /// 报表名称
        /// </summary>
        public string JdName { get => _jdname; set => _jdname = value; }
        /// <summary>
        /// 税目科目中文名
        /// </summary>
        private string _jdg3sjkzdmc;

        /// <summary>
        /// 税目科目中文名
        /// </summary>
        public string JDG3SJKZDMC { get => _jdg3sjkzdmc; set => _jdg3sjkzdmc = value; }
        /// <summary>
        /// 金额字段
        /// </summary>
        private string _jdinnertext;

        /// <summary>
        /// 金额字段
        /// </summary>
        public string JDInnerText { get => _jdinnertext; set => _jdinnertext = value; }
        /// <summary>
        /// 二维财务报表序号
        /// </summary>
        private string _xh;

        /// <summary>
        /// 二维财务报表序号
        /// </summary>
        public string EWBBXH { get => _xh; set => _xh = value; }
        /// <summary>
        /// 需要验证的行次
        /// </summary>
        private string _bylinexh;

        /// <summary>
        /// 需要验证的行次
        /// </summary>
        public string BylineXh { get => _bylinexh; set => _bylinexh = value; }
        /// <summary>
        /// 需要验证的行名
        /// </summary>
        private string _bylinenname;

        /// <summary>
        /// 需要验证的行名
        /// </summary>
        public string BylinenName { get => _bylinenname; set => _bylinenname = value; }


        /// <summary>
        /// 需要验证的列序
        /// </summary>
        private string _bycolumnxh;

        /// <summary>
        /// 需要验证的列序
        /// </summary>
        public string ByColumnXh { get => _bycolumnxh; set => _bycolumnxh = value; }
        /// <summary>
        /// 需要验证的列名
        /// </summary>
        private string _bycolumnname;

        /// <summary>
        /// 需要验证的列名
        /// </summary>
        public string ByColumnName { get => _bycolumnname; set => _bycolumnname = value; }

        /// <summary>
        /// 需要验证的行对应的G3数据库保存的标志位
        /// </summary>
        private string _bylinebj;

        /// <summary>
        /// 需要验证的行对应的G3数据库保存的标志位
        /// </summary>
        public string BylineBJ { get => _bylinebj; set => _bylinebj = value; }


        /// <summary>
        /// 需要验证的列对应的G3数据库保存的标志位
        /// </summary>
        private string _bycolumnbj;

        /// <summary>
        /// 需要验证的列对应的G3数据库保存的标志位
        /// </summary>
        public string ByColumnBJ { get => _bycolumnbj; set => _bycolumnbj = value; }


        /// <summary>
        /// 查询比值，从票表取值保存的字段
        /// </summary>
        private string _G3chaxunbz;

        /// <summary>
        /// Holds the ratio taken from the invoice table; like the rest it is a string, so comparing
        /// it needs parsing first.
        /// </summary>
        public string G3ChaxunBZ { get => _G3chaxunbz; set => _G3chaxunbz = value; }
        /// <summary>
        /// 栏次名称
        /// </summary>
        private string _hmc;

        /// <summary>
        /// 栏次名称
        /// </summary>
        public string HMC { get => _hmc; set => _hmc = value; }
        /// <summary>
        /// 本期金额
        /// </summary>
        private string _bqje;

        /// <summary>
        /// 本期金额
        /// </summary>
        public string BQJE { get => _bqje; set => _bqje = value; }

        /// <summary>
        /// 上期金额
        /// </summary>
        private string _sqje_1;

        /// <summary>
        /// 上期金额
        /// </summary>
        public string SQJE_1 { get => _sqje_1; set => _sqje_1 = value; }
        /// <summary>
        /// 本月金额
        /// </summary>
        private string _byje;

        /// <summary>
        /// 本月金额
        /// </summary>
        public string BYJE { get => _byje; set => _byje = value; }
        /// <summary>
        /// 本年累计金额
        /// </summary>
        private string _bnljje;

        /// <summary>
        /// 本年累计金额
        /// </summary>
        public string BNLJJE { get => _bnljje; set => _bnljje = value; }
        /// <summary>
        /// 上年金额
        /// </summary>
        private string _snje;

        /// <summary>
        /// 上年金额
        /// </summary>
        public string SNJE { get => _snje; set => _snje = value; }


        /// <summary>
        /// The parameterless constructor leaves all fields null except JdName.
        /// </summary>
        public WQSJCX_BBBW_MOD_CWBB_Xjllb() { }
            public string Xmmc
        {
            set { _zcxmmc = value; }
            get { return _zcxmmc; }
        }
    }
}
