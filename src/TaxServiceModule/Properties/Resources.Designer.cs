namespace Pelbevio.eTax.TaxServiceModule.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Pelbevio.eTax.TaxServiceModule.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap gp0commonbg1 {
            get {
                object obj = ResourceManager.GetObject("gp0commonbg1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap gp0commonbg2 {
            get {
                object obj = ResourceManager.GetObject("gp0commonbg2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PROGRESSQUERY {
            get {
                object obj = ResourceManager.GetObject("PROGRESSQUERY", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r1_c2_s1 {
            get {
                object obj = ResourceManager.GetObject("r1_c2_s1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r1_c4_s1 {
            get {
                object obj = ResourceManager.GetObject("r1_c4_s1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r2_c2_s1 {
            get {
                object obj = ResourceManager.GetObject("r2_c2_s1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r2_c4_s1 {
            get {
                object obj = ResourceManager.GetObject("r2_c4_s1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r4_c2_s1 {
            get {
                object obj = ResourceManager.GetObject("r4_c2_s1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r4_c4_s1 {
            get {
                object obj = ResourceManager.GetObject("r4_c4_s1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r7_c2_s1 {
            get {
                object obj = ResourceManager.GetObject("r7_c2_s1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r7_c2_s11 {
            get {
                object obj = ResourceManager.GetObject("r7_c2_s11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r7_c4_s1 {
            get {
                object obj = ResourceManager.GetObject("r7_c4_s1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r7_c4_s11 {
            get {
                object obj = ResourceManager.GetObject("r7_c4_s11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SXBL {
            get {
                object obj = ResourceManager.GetObject("SXBL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SXJDCX_Add {
            get {
                object obj = ResourceManager.GetObject("SXJDCX_Add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SXJDCX_Sub {
            get {
                object obj = ResourceManager.GetObject("SXJDCX_Sub", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SXSL_Add {
            get {
                object obj = ResourceManager.GetObject("SXSL_Add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SXSL_Sub {
            get {
                object obj = ResourceManager.GetObject("SXSL_Sub", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TextQuery {
            get {
                object obj = ResourceManager.GetObject("TextQuery", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
