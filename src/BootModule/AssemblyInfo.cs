namespace Pelbevio.eTax.BootModule
{
    using System;
    using System.IO;
    using System.Reflection;

    public class AssemblyInfo
    {
        public string AssemblyCompany
        {
            get
            {
                object[] customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                if (customAttributes.Length != 0)
                {
                    AssemblyCompanyAttribute attribute = (AssemblyCompanyAttribute) customAttributes[0];
                    return attribute.Company;
                }
                return string.Empty;
            }
        }

        public string AssemblyCopyright
        {
            get
            {
                object[] customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                if (customAttributes.Length != 0)
                {
                    AssemblyCopyrightAttribute attribute = (AssemblyCopyrightAttribute) customAttributes[0];
                    return attribute.Copyright;
                }
                return string.Empty;
            }
        }

        public string AssemblyDescription
        {
            get
            {
                object[] customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                if (customAttributes.Length != 0)
                {
                    AssemblyDescriptionAttribute attribute = (AssemblyDescriptionAttribute) customAttributes[0];
                    return attribute.Description;
                }
                return string.Empty;
            }
        }

        public string AssemblyProduct
        {
            get
            {
                object[] customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                if (customAttributes.Length != 0)
                {
                    AssemblyProductAttribute attribute = (AssemblyProductAttribute) customAttributes[0];
                    return attribute.Product;
                }
                return string.Empty;
            }
        }

        public static string AssemblyTitle
        {
            get
            {
                object[] customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                if (customAttributes.Length > 0)
                {
                    AssemblyTitleAttribute attribute = (AssemblyTitleAttribute) customAttributes[0];
                    if (attribute.Title != "")
                    {
                        return attribute.Title;
                    }
                }
                return Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        public static string AssemblyVersion
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }
    }
}
