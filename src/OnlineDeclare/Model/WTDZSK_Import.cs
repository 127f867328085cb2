using System.Collections.Generic;
namespace Pelbevio.eTax.OnlineDeclare.Model {
   
    /// <summary>
    /// 委托代征扣款数据
    /// </summary>
    public class WTDZSK_Import
    {
        /// <summary>
        /// Not marked Serializable, unlike the declaration rows.
        /// </summary>
        public WTDZSK_Import()
        {
            
        }
        /// <summary>
        /// Every imported value, amounts and rate included, is a string, so parsing and number
        /// format checks are left to the caller and a blank cell stays blank.
        /// </summary>
        private    string _bdzgjdqmc;
        /// <summary>
        /// 被代征国家地区名称
        /// </summary>
        public  string bdzgjdqmc { get => _bdzgjdqmc; set => _bdzgjdqmc = value; }

        private string _bdzfddbrsfzjlxdm;
        /// <summary>
        /// 被代征法定代表人身份证件类型代码
        /// </summary>
        public string bdzfddbrsfzjlxdm { get => _bdzfddbrsfzjlxdm; set => _bdzfddbrsfzjlxdm = value; }


        private string _bdzfddbrsfzjhm;
        /// <summary>
        /// 被代征法定代表人身份证件号码
        /// </summary>
        public string bdzfddbrsfzjhm { get => _bdzfddbrsfzjhm; set => _bdzfddbrsfzjhm = value; }

        private string _bdzdjxh;
        /// <summary>
        /// 被代征登记序号
        /// </summary>
        public  string bdzdjxh { get => _bdzdjxh; set => _bdzdjxh = value; }

        private  string _bdznsrsbh;
        /// <summary>
        /// 被代征纳税人识别号
        /// </summary>
        public  string bdznsrsbh { get => _bdznsrsbh; set => _bdznsrsbh = value; }

        private string _bdznsrmc;

        /// <summary>
        /// 被代征纳税人名称
        /// </summary>
        public  string bdznsrmc { get => _bdznsrmc; set => _bdznsrmc = value; }


        /// <summary>
        /// 税种
        /// </summary>
        private string _zsxm;
        /// <summary>
        /// 税种
        /// </summary>
        public  string zsxm { get => _zsxm; set => _zsxm = value; }


        /// <summary>
        /// 品目
        /// </summary>
        private string _zspm;
        /// <summary>
        /// 品目
        /// </summary>
        public  string zspm { get => _zspm; set => _zspm = value; }

        /// <summary>
        /// 开票时间
        /// </summary>
        private string _KPTime;
        /// <summary>
        /// 开票时间
        /// </summary>
        public string KPTime { get => _KPTime; set => _KPTime = value; }


        /// <summary>
        /// 计税依据
        /// </summary>
        private string _JSYJ;
        /// <summary>
        /// 计税依据
        /// </summary>
        public  string JSYJ { get => _JSYJ; set => _JSYJ = value; }

        /// <summary>
        /// 税率
        /// </summary>
        private string _SL;
        /// <summary>
        /// 税率
        /// </summary>
        public  string SL { get => _SL; set => _SL = value; }

        /// <summary>
        /// 应纳税额
        /// </summary>
        private string _YNSE;
        /// <summary>
        /// 应纳税额
        /// </summary>
        public  string YNSE { get => _YNSE; set => _YNSE = value; }




        /// <summary>
        /// 需要校验的行业代码
        /// </summary>
        public List<string> listNeedhydm=new List<string>();

        /// <summary>
        /// 需要校验的行业税种
        /// </summary>
        public List<string> listNeedzsxm = new List<string>();

        /// <summary>
        /// 需要校验的行业品目
        /// </summary>
        public List<string> listNeedzspm = new List<string>();
    }
}
