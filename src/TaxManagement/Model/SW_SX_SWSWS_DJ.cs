/*
 * Holds eleven strings behind expression-bodied properties, with no validation, defaults or
 * derived values; every one is null until set.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{   [Serializable]
    public class SW_SX_SWSWS_DJ
    {
        private string _nsrsbh;
        private string _nsrmc;
        private string _zzxs;
        private string _fr;
        private string _jydz;
        private string _gdqm;
        private string _lxr;
        /// <summary>
        /// The phone number is text, so leading zeros and symbols such as + or - are kept exactly
        /// as given.
        /// </summary>
        private string _lxdh;
        private string _swsqz;
        /// <summary>
        /// The fill-in date is text, so its format is whatever the caller supplies, and nothing
        /// here compares it with other dates.
        /// </summary>
        private string _tbrq;
        private string _qtryqz;

        /// <summary>
        /// An empty constructor, so an object that is only partly filled still holds null in every
        /// property the caller skipped.
        /// </summary>
        public SW_SX_SWSWS_DJ()
		{
		}
        public string nsrsbh { get => _nsrsbh; set => _nsrsbh = value; }
        public string nsrmc { get => _nsrmc; set => _nsrmc = value; }
        public string zzxs { get => _zzxs; set => _zzxs = value; }
        public string fr { get => _fr; set => _fr = value; }
        public string jydz { get => _jydz; set => _jydz = value; }
        public string gdqm { get => _gdqm; set => _gdqm = value; }
        public string lxr { get => _lxr; set => _lxr = value; }
        public string lxdh { get => _lxdh; set => _lxdh = value; }
        /// <summary>
        /// 税务税务所_代码
        /// </summary>
        public string swsqz { get => _swsqz; set => _swsqz = value; }
        /// <summary>
        /// 填报日期
        /// </summary>
        public string tbrq { get => _tbrq; set => _tbrq = value; }

        /// <summary>
        /// 清理人员签字
        /// </summary>
        public string qtryqz { get => _qtryqz; set => _qtryqz = value; }
	}
}
