using System.Globalization;
using System.Resources;

namespace LanleBex
{
    /// <summary>
    /// Strongly typed access to the texts of the library (Resource.resx).
    /// </summary>
    public class Resource
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal Resource()
        {
        }

        public static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("LanleBex.Resource", typeof(Resource).Assembly);
                }
                return resourceMan;
            }
        }

        public static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>
        /// Caption of the message shown after the error details were copied.
        /// </summary>
        public static string ErrorDialog_Copy
        {
            get { return ResourceManager.GetString("ErrorDialog_Copy", resourceCulture); }
        }

        /// <summary>
        /// Text of the message shown after the error details were copied.
        /// </summary>
        public static string ErrorDialog_Copy_Header
        {
            get { return ResourceManager.GetString("ErrorDialog_Copy_Header", resourceCulture); }
        }
    }
}
