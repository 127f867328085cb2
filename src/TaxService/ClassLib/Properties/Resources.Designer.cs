namespace Pelbevio.eTax.TaxService.ClassLib.Properties
{
    /// <summary>
    /// 强类型资源类，用于查找本地化的字符串等。
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Pelbevio.eTax.TaxService.ClassLib.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap _11
        {
            get
            {
                object obj = ResourceManager.GetObject("_11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _12
        {
            get
            {
                object obj = ResourceManager.GetObject("_12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _17
        {
            get
            {
                object obj = ResourceManager.GetObject("_17", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _40
        {
            get
            {
                object obj = ResourceManager.GetObject("_40", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string ExtractLog
        {
            get
            {
                return ResourceManager.GetString("ExtractLog", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Imp0
        {
            get
            {
                object obj = ResourceManager.GetObject("Imp0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Imp1
        {
            get
            {
                object obj = ResourceManager.GetObject("Imp1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string Kjxx
        {
            get
            {
                return ResourceManager.GetString("Kjxx", resourceCulture);
            }
        }

        internal static string request
        {
            get
            {
                return ResourceManager.GetString("request", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap sbbz0Common
        {
            get
            {
                object obj = ResourceManager.GetObject("sbbz0Common", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap sbbz0Free
        {
            get
            {
                object obj = ResourceManager.GetObject("sbbz0Free", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap sbbz1Common
        {
            get
            {
                object obj = ResourceManager.GetObject("sbbz1Common", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap sbbz1Free
        {
            get
            {
                object obj = ResourceManager.GetObject("sbbz1Free", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap sbbz2Common
        {
            get
            {
                object obj = ResourceManager.GetObject("sbbz2Common", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap sbbz2Free
        {
            get
            {
                object obj = ResourceManager.GetObject("sbbz2Free", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap sbbz3Common
        {
            get
            {
                object obj = ResourceManager.GetObject("sbbz3Common", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap sbbz3Free
        {
            get
            {
                object obj = ResourceManager.GetObject("sbbz3Free", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap sbbz4Common
        {
            get
            {
                object obj = ResourceManager.GetObject("sbbz4Common", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap sbbz4Free
        {
            get
            {
                object obj = ResourceManager.GetObject("sbbz4Free", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap VpcGet1
        {
            get
            {
                object obj = ResourceManager.GetObject("VpcGet1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap VpcGet2
        {
            get
            {
                object obj = ResourceManager.GetObject("VpcGet2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap VpcVer1
        {
            get
            {
                object obj = ResourceManager.GetObject("VpcVer1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap VpcVer2
        {
            get
            {
                object obj = ResourceManager.GetObject("VpcVer2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
