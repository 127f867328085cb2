using System;
namespace Pelbevio.eTax.TaxService.Model {
    /// <summary>
    /// TS_TDSYS_21201003:实体类(属性说明自动提取数据库字段的描述信息)
    /// 说明：土地使用税纳税人税源信息表
    /// </summary>
    [Serializable]
    public class TS_TDSYS_21201003 {
        /// <summary>
        /// The parameterless constructor leaves every field at its default, so the two int keys
        /// start at 0 and every string and nullable decimal starts as null. Callers must set bxh
        /// and lc themselves. A fresh instance is not distinguishable from a row whose keys really
        /// are 0.
        /// </summary>
        public TS_TDSYS_21201003() {}
        #region Model
        /// <summary>
        /// bxh, lc and bdh are plain int, so they can never hold null. An unset key reads as 0
        /// rather than as missing, which matters for any code that uses these values to locate a
        /// row.
        /// </summary>
        private int _bxh;
        private int _lc;
        private int _bdh;
        /// <summary>
        /// Every text field below, including codes, names and identity numbers, is stored exactly
        /// as assigned. No setter trims, validates or converts, so empty strings and nulls both
        /// pass through unchanged.
        /// </summary>
        private string _glbm;
        private string _nsrsbh;
        private string _nsrmc;
        /// <summary>
        /// Dates in this record (tbrq, tdqdrq, bgrq, the relief start and end dates, slrq) are
        /// strings, not DateTime. Format and ordering rules are not enforced here. A start date
        /// later than its end date, or an unparsable value, is accepted.
        /// </summary>
        private string _tbrq;
        private string _nsrlb;
        private string _sfzjlx;
        private string _sfzjmc;
        private string _sfzjhm;
        private string _tdbh;
        private string _dh;
        private string _tdmc;
        private string _nsrlx;
        private string _tdsyqsbh;
        private string _tdsyqmc;
        private string _tdsyqzh;
        private string _tdxz;
        private string _tdqdfs;
        private string _tdyt;
        private string _sheng;
        private string _shi;
        private string _qx;
        private string _jd;
        private string _qtdz;
        private string _zgkg;
        private string _tdqdrq;
        private string _bglx;
        private string _bgrq;
        /// <summary>
        /// Area, unit amounts, fees and cost are decimal? so that a blank form cell stays null
        /// instead of becoming 0. Code summing these must treat null explicitly, because adding a
        /// null decimal? yields null.
        /// </summary>
        private decimal? _zdmj;
        private string _tddj;
        private decimal? _dwse;
        private decimal? _dj;
        private decimal? _zfje;
        private decimal? _kfcb;
        /// <summary>
        /// Relief details come in three parallel slots, suffixed 1, 2 and 3. Each slot holds a
        /// code, a name, a start date, an end date, an area and an amount. Nothing ties the fields
        /// of one slot together, so a slot can be partly filled, for example a code with no area.
        /// </summary>
        private string _jmxzdm1;
        private string _jmxzmc1;
        private string _jmksrq1;
        private string _jmjsrq1;
        private decimal? _jmtdmj1;
        private decimal? _yjmse1;
        /// <summary>
        /// Second relief slot. It has the same shape and the same lack of cross-field checks as
        /// slot 1.
        /// </summary>
        private string _jmxzdm2;
        private string _jmxzmc2;
        private string _jmksrq2;
        private string _jmjsrq2;
        private decimal? _jmtdmj2;
        private decimal? _yjmse2;
        /// <summary>
        /// Third relief slot. No fourth slot exists, so a taxpayer with more relief entries cannot
        /// be represented in this record.
        /// </summary>
        private string _jmxzdm3;
        private string _jmxzmc3;
        private string _jmksrq3;
        private string _jmjsrq3;
        private decimal? _jmtdmj3;
        private decimal? _yjmse3;
        private string _dlr;
        private string _dlrsfzh;
        private string _slr;
        private string _slrq;
        private string _sljg;
        /// <summary>
        /// 表序号
        /// </summary>
        public int bxh
        {
            set{ _bxh=value;}
            get{return _bxh;}
        }
        /// <summary>
        /// 列次
        /// </summary>
        public int lc
        {
            set{ _lc=value;}
            get{return _lc;}
        }
        /// <summary>
        /// D1-21 - 1 - 61/D1-21附表一 - 42
        /// </summary>
        public int bdh
        {
            // bdh is an int with no range check. Any integer, including 0 or a negative value, is
            // stored as given.
            set{ _bdh=value;}
            get{return _bdh;}
        }
        /// <summary>
        /// 1
        /// </summary>
        public string glbm
        {
            set{ _glbm=value;}
            get{return _glbm;}
        }
        /// <summary>
        /// 纳税人识别号:1<C2-1 JE028268> C1-3 纳税人识别号 C1-3 纳税人识别号 C1-3 纳税人识别号 C1-3 纳税人识别号 C1-3 纳税人识别号 C1-3 纳税人识别号 土地使用权证 C1-3 纳税人识别号 C1-3 纳税人识别号
        /// </summary>
        public string nsrsbh
        {
            set{ _nsrsbh=value;}
            get{return _nsrsbh;}
        }
        /// <summary>
        /// 纳税人名称:2<C2-1 JE028272> C1-3 纳税人名称 C1-3 纳税人名称 C1-3 纳税人名称 C1-3 纳税人名称 C1-3 纳税人名称 C1-3 纳税人名称 土地使用权证 C1-3 纳税人名称 C1-3 纳税人名称
        /// </summary>
        public string nsrmc
        {
            set{ _nsrmc=value;}
            get{return _nsrmc;}
        }
        /// <summary>
        /// 申报表的填表日期:3
        /// </summary>
        public string tbrq
        {
            set{ _tbrq=value;}
            get{return _tbrq;}
        }
        /// <summary>
        /// 纳税人类别:4<C8-4 EN000001> 纳税人类别 纳税人类别 纳税人类别 纳税人类别 纳税人类别 纳税人类别 纳税人类别 纳税人类别 纳税人类别 纳税人类别
        /// </summary>
        public string nsrlb
        {
            set{ _nsrlb=value;}
            get{return _nsrlb;}
        }
        /// <summary>
        /// 身份证件类型:5<C14-11 EN000152:身份证件类型>
        /// </summary>
        public string sfzjlx
        {
            set{ _sfzjlx=value;}
            get{return _sfzjlx;}
        }
        /// <summary>
        /// 身份证件类型名称:6
        /// </summary>
        public string sfzjmc
        {
            set{ _sfzjmc=value;}
            get{return _sfzjmc;}
        }
        /// <summary>
        /// 身份证件号码:7<C2-1 JE028284> C1-3 身份证件号码 C1-3 身份证件号码 C1-3 身份证件号码 C1-3 身份证件号码 C1-3 身份证件号码 C1-3 身份证件号码 土地使用权证 C1-3 身份证件号码 C1-3 身份证件号码
        /// </summary>
        public string sfzjhm
        {
            set{ _sfzjhm=value;}
            get{return _sfzjhm;}
        }
        /// <summary>
        /// 土地编号:8<C2-1 JE028293> 土地编码3 土地编号 土地编号 土地编号 土地编号 土地编号 土地编号 土地代码
        /// </summary>
        public string tdbh
        {
            set{ _tdbh=value;}
            get{return _tdbh;}
        }
        /// <summary>
        /// 地号:9<C2-1 JE028256> 地号 地号 地号 地号 地号 地号 地号 地号/编码 地号
        /// </summary>
        public string dh
        {
            set{ _dh=value;}
            get{return _dh;}
        }
        /// <summary>
        /// 土地名称:10<C2-1 JE028266> 土地名称 土地名称 土地名称 土地名称 土地名称 土地名称 土地名称 土地名称/名称 土地名称
        /// </summary>
        public string tdmc
        {
            set{ _tdmc=value;}
            get{return _tdmc;}
        }
        /// <summary>
        /// 纳税人类型:11<C8-4 SF000029> 纳税人类型 纳税人类型 纳税人类型 纳税人类型 纳税人类型 纳税人类型 纳税人类型 纳税人类型 纳税人类型 纳税人类型
        /// </summary>
        public string nsrlx
        {
            set{ _nsrlx=value;}
            get{return _nsrlx;}
        }
        /// <summary>
        /// 土地使用证书编号:12<C2-1 JE028028> 土地使用证书证号 土地使用证书编号 土地使用证书编号 土地使用证书编号 土地使用证书编号 土地使用证书编号 土地使用证书编号 土地证号
        /// </summary>
        public string tdsyqsbh
        {
            set{ _tdsyqsbh=value;}
            get{return _tdsyqsbh;}
        }
        /// <summary>
        /// 土地使用权证名称:13<C2-1 JE028248> 土地使用权证名称 土地使用权证名称 土地使用权证名称 土地使用权证名称 土地使用权证名称 土地使用权证名称 土地使用权证名称 土地使用权证名称 土地使用权证名称
        /// </summary>
        public string tdsyqmc
        {
            set{ _tdsyqmc=value;}
            get{return _tdsyqmc;}
        }
        /// <summary>
        /// 土地使用权证号:14<C2-1 JE028025> 土地使用权证证号 土地使用权证号 土地使用权证号 土地使用权证号 土地使用权证号 土地使用权证号 土地使用权证号 土地使用权证 土地使用权证号
        /// </summary>
        public string tdsyqzh
        {
            set{ _tdsyqzh=value;}
            get{return _tdsyqzh;}
        }
        /// <summary>
        /// 土地性质:15<C8-4 EN000019> 土地性质 土地性质 土地性质 土地性质 土地性质 土地性质 土地性质 用地类型 土地性质
        /// </summary>
        public string tdxz
        {
            set{ _tdxz=value;}
            get{return _tdxz;}
        }
        /// <summary>
        /// 土地取得方式:16<C8-4 BJ000009:土地取得方式>
        /// </summary>
        public string tdqdfs
        {
            set{ _tdqdfs=value;}
            get{return _tdqdfs;}
        }
        /// <summary>
        /// 土地用途:17<C8-4 EN000047> 土地用途 土地用途 土地用途 土地用途 土地用途 土地用途 土地用途 （土地）宗地属性 土地用途
        /// </summary>
        public string tdyt
        {
            set{ _tdyt=value;}
            get{return _tdyt;}
        }
        /// <summary>
        /// 土地坐落地省:18<C14-11 EN000007:行政区划>
        /// </summary>
        public string sheng
        {
            set{ _sheng=value;}
            get{return _sheng;}
        }
        /// <summary>
        /// 土地坐落地市:19<C14-11 EN000007:行政区划>
        /// </summary>
        public string shi
        {
            set{ _shi=value;}
            get{return _shi;}
        }
        /// <summary>
        /// 土地坐落地区:20<C14-11 EN000007:行政区划>
        /// </summary>
        public string qx
        {
            set{ _qx=value;}
            get{return _qx;}
        }
        /// <summary>
        /// 土地坐落地街道:21<C14-11 EN000007:行政区划>
        /// </summary>
        public string jd
        {
            set{ _jd=value;}
            get{return _jd;}
        }
        /// <summary>
        /// 土地坐落其他地址:22<C2-1 JE028253> 土地坐落其他地址 土地坐落其他地址 土地坐落其他地址 土地坐落其他地址 土地坐落其他地址 土地坐落其他地址 土地坐落其他地址 土地坐落/地址 土地坐落其他地址
        /// </summary>
        public string qtdz
        {
            set{ _qtdz=value;}
            get{return _qtdz;}
        }
        /// <summary>
        /// 占用土地的坐落四至与权证是否一致:23<C8-4 BJ000023:是否>
        /// </summary>
        public string zgkg
        {
            set{ _zgkg=value;}
            get{return _zgkg;}
        }
        /// <summary>
        /// 土地取得日期:24 土地取得日期 土地取得日期 土地取得日期 土地取得日期 土地取得日期 土地取得日期 土地使用证 土地取得日期
        /// </summary>
        public string tdqdrq
        {
            set{ _tdqdrq=value;}
            get{return _tdqdrq;}
        }
        /// <summary>
        /// 变更内容:25<C8-4 EN000046:变更内容>
        /// </summary>
        public string bglx
        {
            set{ _bglx=value;}
            get{return _bglx;}
        }
        /// <summary>
        /// 变更日期:26<EXPR FOR__resultVariable XQ_D1_12014009>
        /// </summary>
        public string bgrq
        {
            // bgrq is a free-form string like the other dates. The getter returns the stored value
            // and nothing here computes it.
            set{ _bgrq=value;}
            get{return _bgrq;}
        }
        /// <summary>
        /// 宗地面积:27<C2-1 JE028280> 宗地面积 宗地面积 宗地面积 宗地面积 宗地面积 宗地面积 土地使用权证 宗地面积 宗地面积
        /// </summary>
        public decimal? zdmj
        {
            set{ _zdmj=value;}
            get{return _zdmj;}
        }
        /// <summary>
        /// 土地等级:28<C2-1 JE028273> 单价 土地等级 单价 单价 单价 单价 单价 单价 确认缴纳土地使用税时的标准 单价
        /// </summary>
        public string tddj
        {
            // tddj is a string while the neighbouring dwse and dj are decimal?. Values read from
            // this field must be parsed before any arithmetic.
            set{ _tddj=value;}
            get{return _tddj;}
        }
        /// <summary>
        /// 定位税额:29<C2-1 JE028291> 定位税额 定位税额 定位税额 定位税额 定位税额 定位税额 定位税额 应缴土地税额 定位税额
        /// </summary>
        public decimal? dwse
        {
            set{ _dwse=value;}
            get{return _dwse;}
        }
        /// <summary>
        /// 缴费时占用土地的实际单价:30<C2-1 JE028259> 单价 单价 单价 单价 单价 单价 单价 单价 实际单价 单价
        /// </summary>
        public decimal? dj
        {
            // dj and zfje are independent nullable decimals. No setter derives one from the other
            // or from zdmj, so keeping them consistent is the caller's job.
            set{ _dj=value;}
            get{return _dj;}
        }
        /// <summary>
        /// 占用土地费缴纳金额:31<C2-1 JE028257> 土地费缴纳额 土地费缴纳金额 土地费缴纳金额 土地费缴纳金额 土地费缴纳金额 土地费缴纳金额 土地费缴纳金额 土地费缴纳金额 总费用 土地费缴纳金额
        /// </summary>
        public decimal? zfje
        {
            set{ _zfje=value;}
            get{return _zfje;}
        }
        /// <summary>
        /// 开发成本:32<C2-1 JE028030> 开发成本 开发成本 开发成本 开发成本 开发成本 开发成本 开发成本 开发成本 开发成本 开发成本
        /// </summary>
        public decimal? kfcb
        {
            set{ _kfcb=value;}
            get{return _kfcb;}
        }
        /// <summary>
        /// 减免税性质代码1:33<C14-11 EN000203:减免税性质>
        /// </summary>
        public string jmxzdm1
        {
            set{ _jmxzdm1=value;}
            get{return _jmxzdm1;}
        }
        /// <summary>
        /// 减免税性质名称1:34
        /// </summary>
        public string jmxzmc1
        {
            set{ _jmxzmc1=value;}
            get{return _jmxzmc1;}
        }
        /// <summary>
        /// 减免税开始日期1:35<C2-1 JE028234> 减免税开始日期 减免税开始日期 减免税开始日期1 减免税开始日期1 减免开始日期1 减免税开始日期1 减免税开始日期1 减免开始日期1 减免开始日期1 减免开始日期1
        /// </summary>
        public string jmksrq1
        {
            set{ _jmksrq1=value;}
            get{return _jmksrq1;}
        }
        /// <summary>
        /// 减免税结束日期1:36<C2-1 JE028038> 减免税结束日期 减免税结束日期 减免税结束日期1 减免税结束日期1 减免结束日期1 减免税结束日期1 减免税结束日期1 减免结束日期1 减免结束日期1 减免结束日期1
        /// </summary>
        public string jmjsrq1
        {
            set{ _jmjsrq1=value;}
            get{return _jmjsrq1;}
        }
        /// <summary>
        /// 减免税土地面积1:37<C2-1 JE028221> 减免税土地面积 减免税土地面积 减免税土地面积1 减免税土地面积1 减免土地税面积1 减免税土地面积1 减免税土地面积1 减免土地税面积1 减免土地税面积1 减免土地税面积1
        /// </summary>
        public decimal? jmtdmj1
        {
            // The relief area is not checked against zdmj. A relief area larger than the parcel
            // area is stored without complaint.
            set{ _jmtdmj1=value;}
            get{return _jmtdmj1;}
        }
        /// <summary>
        /// 应免税额1:38<C2-1 JE028054> 应免税额 应免税额 应免税额1 应免税额1 应免金额1 应免税额1 应免税额1 应免金额1 应免金额1 应免金额1
        /// </summary>
        public decimal? yjmse1
        {
            // The relief amount is stored as given and is not computed from area or unit tax.
            set{ _yjmse1=value;}
            get{return _yjmse1;}
        }
        /// <summary>
        /// 减免税性质代码2:39<C14-11 EN000203:减免税性质>
        /// </summary>
        public string jmxzdm2
        {
            set{ _jmxzdm2=value;}
            get{return _jmxzdm2;}
        }
        /// <summary>
        /// 减免税性质名称2:40
        /// </summary>
        public string jmxzmc2
        {
            set{ _jmxzmc2=value;}
            get{return _jmxzmc2;}
        }
        /// <summary>
        /// 减免税开始日期2:41<C2-1 JE028236> 减免税开始日期 减免税开始日期 减免税开始日期2 减免税开始日期2 减免开始日期2 减免税开始日期2 减免税开始日期2 减免开始日期2 减免开始日期2 减免开始日期2
        /// </summary>
        public string jmksrq2
        {
            set{ _jmksrq2=value;}
            get{return _jmksrq2;}
        }
        /// <summary>
        /// 减免税结束日期2:42<C2-1 JE028039> 减免税结束日期 减免税结束日期 减免税结束日期4 减免税结束日期4 减免结束日期4 减免税结束日期4 减免税结束日期4 减免结束日期4 减免结束日期4 减免结束日期4
        /// </summary>
        public string jmjsrq2
        {
            set{ _jmjsrq2=value;}
            get{return _jmjsrq2;}
        }
        /// <summary>
        /// 减免税土地面积2:43<C2-1 JE028222> 减免税土地面积 减免税土地面积 减免税土地面积2 减免税土地面积2 减免土地税面积2 减免税土地面积2 减免税土地面积2 减免土地税面积2 减免土地税面积2 减免土地税面积2
        /// </summary>
        public decimal? jmtdmj2
        {
            set{ _jmtdmj2=value;}
            get{return _jmtdmj2;}
        }
        /// <summary>
        /// 应免税额2:44<C2-1 JE028055> 应免税额 应免税额 应免税额2 应免税额2 应免金额2 应免税额2 应免税额2 应免金额2 应免金额2 应免金额2
        /// </summary>
        public decimal? yjmse2
        {
            set{ _yjmse2=value;}
            get{return _yjmse2;}
        }
        /// <summary>
        /// 减免税性质代码3:45<C14-11 EN000203:减免税性质>
        /// </summary>
        public string jmxzdm3
        {
            set{ _jmxzdm3=value;}
            get{return _jmxzdm3;}
        }
        /// <summary>
        /// 减免税性质名称3:46
        /// </summary>
        public string jmxzmc3
        {
            set{ _jmxzmc3=value;}
            get{return _jmxzmc3;}
        }
        /// <summary>
        /// 减免税开始日期3:47<C2-1 JE028238> 减免税开始日期 减免税开始日期 减免税开始日期3 减免税开始日期3 减免开始日期3 减免税开始日期3 减免税开始日期3 减免开始日期3 减免开始日期3 减免开始日期3
        /// </summary>
        public string jmksrq3
        {
            set{ _jmksrq3=value;}
            get{return _jmksrq3;}
        }
        /// <summary>
        /// 减免税结束日期3:48<C2-1 JE028040> 减免税结束日期 减免税结束日期 减免税结束日期3 减免税结束日期3 减免结束日期3 减免税结束日期3 减免税结束日期3 减免结束日期3 减免结束日期3 减免结束日期3
        /// </summary>
        public string jmjsrq3
        {
            set{ _jmjsrq3=value;}
            get{return _jmjsrq3;}
        }
        /// <summary>
        /// 减免税土地面积3:49<C2-1 JE028223> 减免税土地面积 减免税土地面积 减免税土地面积3 减免税土地面积3 减免土地税面积3 减免税土地面积3 减免税土地面积3 减免土地税面积3 减免土地税面积3 减免土地税面积3
        /// </summary>
        public decimal? jmtdmj3
        {
            set{ _jmtdmj3=value;}
            get{return _jmtdmj3;}
        }
        /// <summary>
        /// 应免税额3:50<C2-1 JE028056> 应免税额 应免税额 应免税额3 应免税额3 应免金额3 应免税额3 应免税额3 应免金额3 应免金额3 应免金额3
        /// </summary>
        public decimal? yjmse3
        {
            set{ _yjmse3=value;}
            get{return _yjmse3;}
        }
        /// <summary>
        /// 代理人:51<C2-1 JE028258> 代理人 代理人 代理人 代理人 代理人 代理人 经办人 代理人 代理人
        /// </summary>
        public string dlr
        {
            // Agent and acceptance details are plain strings with no required-field enforcement. A
            // record may be serialized with all of them null.
            set{ _dlr=value;}
            get{return _dlr;}
        }
        /// <summary>
        /// 代理人身份证:52<C2-1 JE028275> 代理人身份证 代理人身份证 代理人身份证 代理人身份证 代理人身份证 代理人身份证 代理人身份证 代理人身份证 代理人身份证 代理人身份证
        /// </summary>
        public string dlrsfzh
        {
            set{ _dlrsfzh=value;}
            get{return _dlrsfzh;}
        }
        /// <summary>
        /// 受理人:53<C2-1 JE016275> 受理人 受理人 受理人 受理人 受理人 受理人 受理人 受理人 受理人 受理人
        /// </summary>
        public string slr
        {
            set{ _slr=value;}
            get{return _slr;}
        }
        /// <summary>
        /// 受理日期:54<C2-1 JE016276> 受理日期 受理日期 受理日期 受理日期 受理日期 受理日期 受理日期 受理日期 受理日期 受理日期
        /// </summary>
        public string slrq
        {
            set{ _slrq=value;}
            get{return _slrq;}
        }
        /// <summary>
        /// 受理机关:55<C2-1 JE016277> 受理机关 受理机关 受理机关 受理机关 受理机关 受理机关 受理机关 受理机关 受理机关 受理机关
        /// </summary>
        public string sljg
        {
            set{ _sljg=value;}
            get{return _sljg;}
        }
        #endregion
    }
}
