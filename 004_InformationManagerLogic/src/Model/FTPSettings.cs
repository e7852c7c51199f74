using System;
using System.IO.Pipes;
using System.Runtime.CompilerServices;
using System.Text;


namespace InformationManagerLogic.Model
{
    public class FTPSettings
    {

        public string Servername { get { return _servername; } set { _servername = value; } }

        public string Username { get { return _username; } set { _username = value; } }

        public string Password { get { return _password; } set { _password = value; } }

        public string Base64Servername { get { return Encrypt(_servername, _serverKey); } set { _servername = Decrypt(value, _serverKey); } }

        public string Base64Username { get { return Encrypt(_username, _userKey); } set { _username = Decrypt(value, _userKey); } }

        public string Base64Passwort { get { return Encrypt(_password, _passKey); } set { _password = Decrypt(value, _passKey); } }


        public bool HidePasswort { get; set; }

        public bool AutoDelete { get; set; }

        public bool OpenWebsite { get; set; }

        public bool SSLTLSEncryption { get; set; }

        public ulong sizeSetPoint { get; set; }

        public string Directories { get; set; }
        
        public FTPSettings()
        {
            Servername = string.Empty;
            Username = string.Empty;
            Password = string.Empty;
            HidePasswort = false;
            Directories = string.Empty;
            sizeSetPoint = 0;
        }

        private string Encrypt(string strIn, string strKey)
        {
            byte[] bytesIn = Encoding.UTF8.GetBytes(strIn);
            byte[] bytesRet = new byte[bytesIn.Length];
            for (int i = 0; i < bytesIn.Length; ++i) bytesRet[i] = (byte)(bytesIn[i] ^ strKey[i % strKey.Length]);
            return Convert.ToBase64String(bytesRet);
        }

        private string Decrypt(string strIn, string strKey)
        {
            byte[] bytesIn = Convert.FromBase64String(strIn);
            byte[] bytesRet = new byte[bytesIn.Length];
            for (int i = 0; i < bytesIn.Length; ++i) bytesRet[i] = (byte)(bytesIn[i] ^ strKey[i % strKey.Length]);
            return Encoding.UTF8.GetString(bytesRet);
        }

        private const string _passKey = "PASSWORD_KEY_PLACEHOLDER";
        private const string _userKey = "USERNAME_KEY_PLACEHOLDER";
        private const string _serverKey = "SERVERNAME_KEY_PLACEHOLDER";

        string _password;
        string _username;
        string _servername;

    }
}
