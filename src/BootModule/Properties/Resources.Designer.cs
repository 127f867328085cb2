namespace Pelbevio.eTax.BootModule.Properties
{
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources
    {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }
        
        /// <summary>
        ///   返回此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((object.ReferenceEquals(resourceMan, null)))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Pelbevio.eTax.BootModule.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   使用此强类型资源类，为所有资源查找
        ///   重写当前线程的 CurrentUICulture 属性。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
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
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap _11
        {
            get
            {
                object obj = ResourceManager.GetObject("_11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap _12
        {
            get
            {
                object obj = ResourceManager.GetObject("_12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap B9FreeHome_Right
        {
            get
            {
                object obj = ResourceManager.GetObject("B9FreeHome_Right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap bg
        {
            get
            {
                object obj = ResourceManager.GetObject("bg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 网上申报特定信息维护表.xml 的本地化字符串。
        /// </summary>
        public static string GgXml
        {
            get
            {
                return ResourceManager.GetString("GgXml", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap Home_Left
        {
            get
            {
                object obj = ResourceManager.GetObject("Home_Left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap Home_Line
        {
            get
            {
                object obj = ResourceManager.GetObject("Home_Line", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap Home_Right
        {
            get
            {
                object obj = ResourceManager.GetObject("Home_Right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap Home_RightLT
        {
            get
            {
                object obj = ResourceManager.GetObject("Home_RightLT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap jh_bg
        {
            get
            {
                object obj = ResourceManager.GetObject("jh_bg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 &lt;?xml version=&quot;1.0&quot; encoding=&quot;GB2312&quot;?&gt;
        ///&lt;NsrInfo&gt;
        ///  &lt;NSRMC&gt;888888888&lt;/NSRMC&gt;
        ///  &lt;SBLXDM&gt;888888888&lt;/SBLXDM&gt;
        ///  &lt;YLYYLXDM&gt;888888888&lt;/YLYYLXDM&gt;
        ///  &lt;CXQSSJ&gt;888888888&lt;/CXQSSJ&gt;
        ///  &lt;CXJZSJ&gt;888888888&lt;/CXJZSJ&gt;
        ///  &lt;InfoList&gt;
        ///    &lt;Info&gt;
        ///      &lt;CCFLXH&gt;888888888&lt;/CCFLXH&gt;
        ///      &lt;FLMS&gt;888888888&lt;/FLMS&gt;
        ///      &lt;NEWSLX&gt;888888888&lt;/NEWSLX&gt;
        ///      &lt;YWLB&gt;888888888&lt;/YWLB&gt;
        ///      &lt;YWMC&gt;888888888&lt;/YWMC&gt;
        ///      &lt;YWMS&gt;888888888&lt;/YWMS&gt;
        ///      &lt;YHPLJE&gt;888888888&lt;/YHPLJE&gt;
        ///    &lt;/Info&gt;
        ///  &lt;/InfoList&gt;
        ///&lt;/NsrInfo&gt;
        ///.
        /// </summary>
        public static string KfInfo
        {
            get
            {
                return ResourceManager.GetString("KfInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap pf_bg
        {
            get
            {
                object obj = ResourceManager.GetObject("pf_bg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap wxsys
        {
            get
            {
                object obj = ResourceManager.GetObject("wxsys", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap wxsys1
        {
            get
            {
                object obj = ResourceManager.GetObject("wxsys1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap 服务信息_bg
        {
            get
            {
                object obj = ResourceManager.GetObject("服务信息_bg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap 现在申请_jh
        {
            get
            {
                object obj = ResourceManager.GetObject("现在申请_jh", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap 税银交互_title
        {
            get
            {
                object obj = ResourceManager.GetObject("税银交互_title", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap 获取通知公告列表_btn
        {
            get
            {
                object obj = ResourceManager.GetObject("获取通知公告列表_btn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
