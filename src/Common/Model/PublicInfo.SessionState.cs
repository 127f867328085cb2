/*
 * Holds process-wide session values as static members of a partial class, so every reader in the
 * process sees whatever was last assigned and nothing here resets them. Most entries are plain
 * get/set pairs over a private static field. Two read-only properties, VersionTypeText and
 * RunAsModeText, build display text from VersionType and RunAsMode on every read, so they follow
 * any later assignment. Fields without an initializer start at the language default: null for
 * strings and object references, zero for ints and enums, and false for booleans.
 */
namespace Pelbevio.eTax.Common.Model
{
    public partial class PublicInfo
    {
        /// <summary>
        /// Typed as object and starting null, so any caller reading it has to cast it to its own
        /// expected type.
        /// </summary>
        public static object ZTView = null;
        public static string MainInfo;
        /// <summary>
        /// Starts true, unlike the other boolean flags here, which start false.
        /// </summary>
        public static bool IsOpenMoudle = true;
        public static object ReflashIntTree = null;

        private static string _moduleName;
        public static string ModuleName
        {
            get { return _moduleName; }
            set { _moduleName = value; }
        }

        private static string _productName;
        public static string ProductName
        {
            get { return _productName; }
            set { _productName = value; }
        }

        private static string _AssemblyVersion;
        public static string AssemblyVersion
        {
            get { return _AssemblyVersion; }
            set { _AssemblyVersion = value; }
        }

        private static EnumVersionType _VersionType;
        public static EnumVersionType VersionType
        {
            get { return _VersionType; }
            set { _VersionType = value; }
        }

        /// <summary>
        /// Maps VersionType to a Chinese display label on each read. CommonAgent and YgzAgent both
        /// give the same agent label. Any value not listed, including an undefined enum value,
        /// falls through to the unknown-version text.
        /// </summary>
        public static string VersionTypeText
        {
            get
            {
                switch (VersionType)
                {
                    case EnumVersionType.Common:
                        return "普及版";
                    case EnumVersionType.Lage:
                        return "大企业版";
                    case EnumVersionType.CommonAgent:
                        return "代理版";
                    case EnumVersionType.Hall:
                        return "大厅版";
                    case EnumVersionType.NC:
                        return "内测版";
                    case EnumVersionType.Ygz:
                        return "免费版";
                    case EnumVersionType.YgzAgent:
                        return "代理版";
                    default:
                        return "未知版本";
                }
            }
        }

        /// <summary>
        /// Stored as a plain int, so any value is accepted; only 1 gets special text in
        /// RunAsModeText.
        /// </summary>
        private static int _RunAsMode;
        public static int RunAsMode
        {
            get { return _RunAsMode; }
            set { _RunAsMode = value; }
        }

        public static string RunAsModeText
        {
            get
            {
                // Only a RunAsMode of 1 yields the test-mode label. Every other value, including
                // the default 0, yields an empty string rather than null.
                if (RunAsMode == 1)
                {
                    return "测试模式";
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        private static string _mid;
        public static string MID
        {
            get { return _mid; }
            set { _mid = value; }
        }

        private static bool _IsHallAuth = false;
        public static bool IsHallAuth
        {
            get { return _IsHallAuth; }
            set { _IsHallAuth = value; }
        }

        /// <summary>
        /// The current user and company objects stay null until some caller assigns them, so
        /// earlier reads get null.
        /// </summary>
        private static Sys_User _Sys_User;
        public static Sys_User Sys_User
        {
            get { return _Sys_User; }
            set { _Sys_User = value; }
        }

        private static Sys_Comp _Sys_Comp;
        public static Sys_Comp Sys_Comp
        {
            get { return _Sys_Comp; }
            set { _Sys_Comp = value; }
        }

        private static EnumDataSourceType _DataSourceType;
        public static EnumDataSourceType DataSourceType
        {
            get { return _DataSourceType; }
            set { _DataSourceType = value; }
        }

        private static int _RegionCode;
        public static int RegionCode
        {
            get { return _RegionCode; }
            set { _RegionCode = value; }
        }
        private static bool _IsOffline;//重点项目：离线模式
        public static bool IsOffline 
        {
            get { return _IsOffline; }
            set { _IsOffline = value; }
        }
        private static bool _IsYsc = false;
        public static bool IsYsc
        {
            get { return _IsYsc; }
            set { _IsYsc = value; }
        }

        /// <summary>
        /// 所审批的申报税种序号
        /// </summary>
        private static string _GDsbz;
        public static string GDsbz
        {
            get { return _GDsbz; }
            set { _GDsbz = value; }
        }
        /// <summary>
        /// 视联网第一次点击报税大厅传递的参数
        /// </summary>
        private static string _BHCenter_Cmd;
        public static string BHCenter_Cmd
        {
            get { return _BHCenter_Cmd; }
            set { _BHCenter_Cmd = value; }
        }
    }
}
