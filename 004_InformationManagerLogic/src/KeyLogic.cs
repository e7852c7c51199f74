using System;
using System.IO;
using DALogic;

namespace InformationManagerLogic
{
    /// <summary>
    /// Diese Klasse ermöglicht die Überprüfung und das Abspeichern einer Key-Datei.
    /// </summary>
    public class KeyLogic
    {
        private const string REGFILENAME = "reg.txt";
        private const int KEYBASE = 78562;
        private string _fileName;
        /// <summary>
        /// Created by the first GetInstance call. The file path is fixed when that instance is
        /// built.
        /// </summary>
        private static KeyLogic _logic;
        private bool _isStore;

        /// <summary>
        /// private Konstruktor von KeyLogic.
        /// </summary>
        private KeyLogic()
        {
            _fileName = Path.Combine(GlobalFunctions.GetAppDataPath("CaldeRa"), REGFILENAME);
        }

        /// <summary>
        /// Singleton GetInstance
        /// </summary>
        /// <returns>reference to KeyLogic instance</returns>
        public static KeyLogic GetInstance()
        {
            if (_logic == null)
            {
                _logic = new KeyLogic();
            }
            return _logic;
        }

        /// <summary>
        /// Generiert einen key für einen registrierten Benutzer.
        /// </summary>
        /// <param name="name">Name des Benutzers</param>
        /// <param name="keyBase">geheime Base im Code</param>
        /// <returns>generierter Schlüssel</returns>
        public string GenerateKey(string name, int keyBase)
        {
            // Returned for an empty name or a keyBase that is not positive. A null name throws on
            // Length.
            string result = "ERROR_INVALID_KEY_343243252466363";
            int nameLength = name.Length;
            if (nameLength > 0 && keyBase > 0)
            {
                // Only the name length and first character enter the key. The arithmetic is
                // unchecked int, so large products wrap. For name "Ab" and keyBase 2: 2*2 + 65*666
                // = 43294, 2*65*123 = 15990 and 2 + 2*65*6613 = 859692, giving
                // "43294-15990-859692".
                char keyPart = name[0];
                result = ((keyBase * nameLength) +  (keyPart * 666)).ToString() + "-";
                int key = keyBase * keyPart * 123;
                result += key.ToString() + "-";
                key = keyBase + nameLength * keyPart * 6613;
                result += key.ToString();
            }
            return result;
        }

        /// <summary>
        /// Speichert einen registrierten Benutzer. Falls dieser nicht gültig ist wird
        /// nichts gespeichert und der Rückgabewert ist false.
        /// </summary>
        /// <param name="name">Name des Benutzers</param>
        /// <param name="key">zugehöriger Schlüssel</param>
        /// <returns>true bei erfolgreicher Registrierung</returns>
        public bool Register(string name, string key)
        {
            if (CheckSerial(name, key))
            {
                string[] keyData = new string[2];
                keyData[0] = name;
                keyData[1] = key;
                // Overwrites any earlier registration. The name goes on the first line and the key
                // on the second, the layout IsRegistered expects.
                File.WriteAllLines(_fileName, keyData);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Prüft ob ein registrierter Benutzer vorhanden ist.
        /// Gibt true zurück wenn ein registrierter Benutzer vorhanden ist.
        /// </summary>
        /// <returns>true wenn ein registrierter Benutzer vorhanden ist.</returns>
        public bool IsRegistered()
        {
            bool result = false;
            // The store version counts as registered without reading the file.
            if (IsStore)
            {
                return true;
            }

            if (File.Exists(_fileName))
            {
                string[] keyData = File.ReadAllLines(_fileName);
                // Any line count other than two counts as unregistered.
                if (keyData.Length  == 2)
                {
                    string name = keyData[0];
                    string key = keyData[1];
                    result = CheckSerial(name, key);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Prüft ob ein Key zum Benutzernamen gehört.
        /// </summary>
        /// <param name="name">Benutzername</param>
        /// <param name="key">Key zum Benutzer</param>
        /// <returns>true wenn Key zum Benutzernamen passt.</returns>
        public bool CheckSerial(string name, string key)
        {
            string testkey = GenerateKey(name, KEYBASE);
            if (key == testkey)
            {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Liefert mit einer Wahrscheinlichkeit von 10 Prozent true.
        /// </summary>
        /// <returns>true bei Erfolg</returns>
        public bool NagChance()
        {
            Random rnd = new Random();
            const int NAG_LIMIT = 10;
            
            // The upper bound is exclusive, so values run from 1 to 100, and 10 of them are at or
            // below NAG_LIMIT.
            int sliceRnd = rnd.Next(1, 100 + 1); 
            if (sliceRnd <= NAG_LIMIT)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Liefert den Hinweis für die Testversion welcher in einem HTML-Tag ausgegeben wird.
        /// Dieser Hinweis wird unterdrückt, falls ein registrierter Benutzer vorhanden ist.
        /// </summary>
        /// <returns>HTML-Code für Hinweis auf Testversion</returns>
        public string GetTestVersionHtml()
        {
            string part1 = "   <hr><div align=\"center\" style=\"font-size:10px;\"><a href=\"" + LogicRes.KeyLogic_Website + "\" target=\"_blank\">"; 
            string part2 = LogicRes.KeyLogic_CreatedWithHelpCreator + "</a></div>\n";
            string html = part1 + part2;
            // Registered users and the store version get an empty string instead of the notice.
            if (IsRegistered())
            {
                 return "";
            }
            return html;
        }

        /// <summary>
        /// Liefert den Benutzernamen des registrierten Benutzers.
        /// Falls kein registrierter Benutzer vorhanden ist wird ein entsprechender Hinweis ausgeliefert.
        /// </summary>
        /// <returns>Benutzername</returns>
        public string GetUserName()
        {
            string name = CommonRes.UnregisteredTestVersion;

            // The store version returns an empty name rather than the unregistered hint.
            if (IsStore)
            {
                return "";
            }

            if (IsRegistered())
            {
                // IsRegistered has just validated the file, so its first line holds the name. The
                // file is read a second time here.
                string[] keyData = File.ReadAllLines(_fileName);
                name = keyData[0];
            }
            return name;
        }

        /// <summary>
        /// Gibt an, ob es sich um die Store-Version handelt. In diesem Fall gilt
        /// der Benutzer immer als registriert.
        /// </summary>
        public bool IsStore 
        { 
            get { return _isStore; }
            set { _isStore = value; }
        }
        
    }
}
