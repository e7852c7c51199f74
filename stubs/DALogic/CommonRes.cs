// Stand-in for DALogic.CommonRes of the maker's DALogic library (not available): the strongly
// typed resource class with the common texts the program reads (CommonRes.resx beside it).
using System.Globalization;
using System.Resources;

namespace DALogic
{
    public class CommonRes
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal CommonRes()
        {
        }

        public static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("DALogic.CommonRes", typeof(CommonRes).Assembly);
                }
                return resourceMan;
            }
        }

        public static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>Caption of error messages.</summary>
        public static string Error
        {
            get { return ResourceManager.GetString("Error", resourceCulture); }
        }

        /// <summary>Caption of yes/no questions.</summary>
        public static string Question
        {
            get { return ResourceManager.GetString("Question", resourceCulture); }
        }

        /// <summary>User name shown while the program is not registered.</summary>
        public static string UnregisteredTestVersion
        {
            get { return ResourceManager.GetString("UnregisteredTestVersion", resourceCulture); }
        }
    }
}
