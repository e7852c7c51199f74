using System;
using System.Text;

namespace InformationManagerModel
{
    public class FTPSettings
    {
        private string _servername;
        public string Servername
        {
            get { return _servername; }
            set { _servername = value; }
        }

        private string _username;
        public string Username
        {
            get { return _username; }
            set { _username = value; }
        }

        private string _password;
        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }


        private const string _passKey = "<PASS_KEY_PLACEHOLDER>";
        private const string _userKey = "<USER_KEY_PLACEHOLDER>";
        private const string _serverKey = "<SERVER_KEY_PLACEHOLDER>";


        private string Encrypt(string strIn, string strKey)
        {
            var bData = Encoding.UTF8.GetBytes(strIn);
            var output = new byte[bData.Length];

            for (var i = 0; i < bData.Length; i++)
            {
                output[i] = (byte)(bData[i] ^ strKey[i % strKey.Length]);
            }

            return Convert.ToBase64String(output);
        }

        private string Decrypt(string strIn, string strKey)
        {
            byte[] bData = Convert.FromBase64String(strIn);
            var output = new byte[bData.Length];

            for (var i = 0; i < bData.Length; i++)
            {
                output[i] = (byte)(bData[i] ^ strKey[i % strKey.Length]);
            }

            return Encoding.UTF8.GetString(output);
        }


        public string Base64Servername
        {
            get { return Encrypt(_servername, _serverKey); }
            set { _servername = Decrypt(value, _serverKey); }
        }

        public string Base64Username
        {
            get { return Encrypt(_username, _userKey); }
            set { _username = Decrypt(value, _userKey); }
        }

        public string Base64Passwort
        {
            get { return Encrypt(_password, _passKey); }
            set { _password = Decrypt(value, _passKey); }
        }

        public bool HidePasswort { get; set; }

        public bool AutoDelete { get; set; }

        public bool OpenWebsite { get; set; }

        public bool SSLTLSEncryption { get; set; }

        public string Directories { get; set; }

        public ulong sizeSetPoint { get; set; }

        public FTPSettings()
        {
            Servername = "";
            Username = "";
            Password = "";
            HidePasswort = false;
            Directories = "";
            sizeSetPoint = 0;

        }
    }
}
