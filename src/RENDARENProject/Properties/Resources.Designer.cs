using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace RENDARENProject.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    internal class Resources
    {
        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                bool flag = Resources.resourceMan == null;
                if (flag)
                {
                    Resources.resourceMan = new ResourceManager("RENDARENProject.Properties.Resources", typeof(Resources).Assembly);
                }
                return Resources.resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return Resources.resourceCulture;
            }
            set
            {
                Resources.resourceCulture = value;
            }
        }

        internal static byte[] en_US
        {
            get
            {
                return (byte[])Resources.ResourceManager.GetObject("en-US", Resources.resourceCulture);
            }
        }

        internal static Bitmap importDev
        {
            get
            {
                return (Bitmap)Resources.ResourceManager.GetObject("importDev", Resources.resourceCulture);
            }
        }

        internal static Bitmap importPC2
        {
            get
            {
                return (Bitmap)Resources.ResourceManager.GetObject("importPC2", Resources.resourceCulture);
            }
        }

        internal static byte[] zh_CN
        {
            get
            {
                return (byte[])Resources.ResourceManager.GetObject("zh-CN", Resources.resourceCulture);
            }
        }

        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;
    }
}
