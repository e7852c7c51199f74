using System;
using System.Collections.Generic;
using System.Linq;

namespace InformationManagerLogic
{
    /// <summary>
    /// diese Klasse dient dazu Verzeichnisse zu ignorieren.
    /// </summary>
    public class Ignore
    {
        /// <summary>
        /// Created on the first Instance call. The ignore list is fixed in the constructor.
        /// </summary>
        private static Ignore _instance;
        
        List<string> _ignoreDirectory = new List<string>();

	    private Ignore() 
        { 
            _ignoreDirectory.Add("_internal");
            _ignoreDirectory.Add(".user");
        }

	    public static Ignore Instance() 
        { 
            if (_instance == null)
            {
                _instance = new Ignore();
            }
            
            return _instance;
        }

        /// <summary>
        /// Prüft ob ein Verzeichnis ignoriert werden soll.
        /// </summary>
        /// <param name="name">Name des Verzeichnisses ohne Pfad</param>
        /// <returns>true falls das Verzeichnis ignoriert werden soll</returns>
        public bool IsIgnoreDirectory(string name)
        {
            // Contains compares ordinally and case-sensitively, so ".User" or a name that includes
            // a path is not ignored.
            if (_ignoreDirectory.Contains(name))
            {
                return true;
            }

            return false;
        }
        
    }
}
