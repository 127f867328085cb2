/*
 * Holds one change-registration entry as seventeen strings: the taxpayer, a process ID, the
 * changed item as code, name and value, the prior item name, the new code and content, the
 * approving authority and its document, the applicant, the application date, a certificate number,
 * and an approval UUID. Each property only reads or writes its private field, so no code here
 * keeps related fields consistent or converts any value. Every field starts as null, because the
 * constructor is empty and no field has an initializer.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
    /// <summary>
    /// 变更登记Model
    /// </summary>
    [Serializable]
    public class TS_BGDJ
    {
        private string _nsrmc;

        private string _nsrsbh;

        /// <summary>
        /// The process ID is plain text; any numeric form it has elsewhere must be converted by the
        /// caller.
        /// </summary>
        private string _lc;

        /// <summary>
        /// The changed item exists in three forms (bgxmdm, bgxm_mc, bgxm), each set on its own;
        /// assigning the code does not fill in the name or the value.
        /// </summary>
        private string _bgxmdm;

        private string _bgxm_mc;

        private string _bgxm;

        /// <summary>
        /// The prior name, the new code and the new content are independent fields, so a
        /// before-and-after pair is only as consistent as the code that fills both sides.
        /// </summary>
        private string _bgqxm_mc;

        private string _bgh_dm;

        private string _bghnr;

        /// <summary>
        /// The approving authority appears both as pzjg and as the pair pzjglxdm/pzjgmc; all three
        /// are set separately, and none is derived from another.
        /// </summary>
        private string _pzjg;

        private string _pzwj;

        private string _bsrxm;

        /// <summary>
        /// The application date is a string with no format check, so sorting by it compares
        /// characters, not dates; "2-1" sorts after "10-1".
        /// </summary>
        private string _sqrq;

        /// <summary>
        /// The certificate number keeps leading zeros and letters because it is stored as text.
        /// </summary>
        private string _zzhm;

        private string _pzjglxdm;

        private string _pzjgmc;

        /// <summary>
        /// The approval UUID is a string, so no GUID format is enforced and an empty value is
        /// accepted.
        /// </summary>
        private string _pzuuid;

        /// <summary>
        /// The empty constructor leaves all seventeen fields null.
        /// </summary>
        public TS_BGDJ()
		{
		}
	

        /// <summary>
        /// 单位名称
        /// </summary>
        public string nsrmc
        {
            get 
            {
                return _nsrmc;
            }
            set
            {
                _nsrmc = value;
            }
        }

        /// <summary>
        /// 纳税人识别号
        /// </summary>
        public string nsrsbh
        {
            get 
            {
                return _nsrsbh;
            }
            set
            {
                _nsrsbh = value;
            }
        }

        /// <summary>
        /// 流程ID
        /// </summary>
        public string lc
        {
            get 
            {
                return _lc;
            }
            set
            {
                _lc = value;
            }
        }

        /// <summary>
        /// 变更项目代码
        /// </summary>
        public string bgxmdm
        {
            get 
            {
                return _bgxmdm;
            }
            set
            {
                _bgxmdm = value;
            }
        }

        /// <summary>
        /// _变更_校项_名称
        /// </summary>
        public string bgxm_mc
        {
            get 
            {
                return _bgxm_mc;
            }
            set
            {
                _bgxm_mc = value;
            }
        }

        /// <summary>
        /// 变更项目
        /// </summary>
        public string bgxm
        {
            get 
            {
                return _bgxm;
            }
            set
            {
                _bgxm = value;
            }
        }

        /// <summary>
        /// _变更_前_项目名称
        /// </summary>
        public string bgqxm_mc
        {
            get 
            {
                return _bgqxm_mc;
            }
            set
            {
                _bgqxm_mc = value;
            }
        }

        /// <summary>
        /// 变更后代码
        /// </summary>
        public string bgh_dm
        {
            get 
            {
                // Returns null until the new code has been set.
                return _bgh_dm;
            }
            set
            {
                _bgh_dm = value;
            }
        }

        /// <summary>
        /// 变更后_内容
        /// </summary>
        public string bghnr
        {
            get 
            {
                return _bghnr;
            }
            set
            {
                _bghnr = value;
            }
        }

        /// <summary>
        /// 批准机关
        /// </summary>
        public string pzjg
        {
            get 
            {
                return _pzjg;
            }
            set
            {
                _pzjg = value;
            }
        }

        /// <summary>
        /// 批准文件
        /// </summary>
        public string pzwj
        {
            get 
            {
                return _pzwj;
            }
            set
            {
                _pzwj = value;
            }
        }

        /// <summary>
        /// B申请人
        /// </summary>
        public string bsrxm
        {
            get 
            {
                return _bsrxm;
            }
            set
            {
                _bsrxm = value;
            }
        }

        /// <summary>
        /// 申请日期
        /// </summary>
        public string sqrq
        {
            get 
            {
                return _sqrq;
            }
            set
            {
                // Stores the date string unchanged.
                _sqrq = value;
            }
        }

        /// <summary>
        /// 证件号码
        /// </summary>
        public string zzhm
        {
            get 
            {
                return _zzhm;
            }
            set
            {
                _zzhm = value;
            }
        }

        /// <summary>
        /// 批准机关_类型_代码
        /// </summary>
        public string pzjglxdm
        {
            get 
            {
                return _pzjglxdm;
            }
            set
            {
                _pzjglxdm = value;
            }
        }

        /// <summary>
        /// 批准_机关_名称
        /// </summary>
        public string pzjgmc
        {
            get 
            {
                return _pzjgmc;
            }
            set
            {
                _pzjgmc = value;
            }
        }

        /// <summary>
        /// 批准书UUID
        /// </summary>
        public string pzuuid
        {
            get 
            {
                // Returns null for an entry that has no approval linked.
                return _pzuuid;
            }
            set
            {
                _pzuuid = value;
            }
        }
	}
}
