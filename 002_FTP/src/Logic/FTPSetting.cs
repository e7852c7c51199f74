using System;
using System.IO.Pipes;
using System.Runtime.CompilerServices;
using System.Text;
using System.Xml;


namespace FTP.Logic
{
    public class FTPSetting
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

        public ulong SizeSetPoint { get; set; }

        public string Directories { get; set; }

        public bool Synchronize { get; set; }

        public uint NumThreads { get; set; }

        public bool SFTP { get; set; }
        
        public FTPSetting()
        {
            Servername = string.Empty;
            Username = string.Empty;
            Password = string.Empty;
            HidePasswort = false;
            Directories = string.Empty;
            SizeSetPoint = 0;
            NumThreads = 1;
        }

        /// <summary>
        /// Tests the connection with a LIST of the remote folder; message holds the server's error.
        /// </summary>
        public bool CheckConnection(out string message)
        {
            return new FTP(this).CheckFTPConnection(out message);
        }

        /// <summary>
        /// Reads the children of an ftpsettings element; a missing child keeps its current value.
        /// </summary>
        public void ReadFTPSettingsFromXML(XmlNode node)
        {
            XmlNode child = node.SelectSingleNode("servername");
            if (child != null) Base64Servername = child.InnerText;
            child = node.SelectSingleNode("username");
            if (child != null) Base64Username = child.InnerText;
            child = node.SelectSingleNode("password");
            if (child != null) Base64Passwort = child.InnerText;
            Directories = GetXmlValue(node, "directories", Directories);
            HidePasswort = Convert.ToBoolean(GetXmlValue(node, "hidepasswort", HidePasswort.ToString()));
            AutoDelete = Convert.ToBoolean(GetXmlValue(node, "autodelete", AutoDelete.ToString()));
            OpenWebsite = Convert.ToBoolean(GetXmlValue(node, "openwebsite", OpenWebsite.ToString()));
            SSLTLSEncryption = Convert.ToBoolean(GetXmlValue(node, "ssltlsencryption", SSLTLSEncryption.ToString()));
            Synchronize = Convert.ToBoolean(GetXmlValue(node, "synchronize", Synchronize.ToString()));
            SFTP = Convert.ToBoolean(GetXmlValue(node, "sftp", SFTP.ToString()));
            SizeSetPoint = Convert.ToUInt64(GetXmlValue(node, "sizesetpoint", SizeSetPoint.ToString()));
            NumThreads = Convert.ToUInt32(GetXmlValue(node, "numthreads", NumThreads.ToString()));
        }

        /// <summary>
        /// Builds the ftpsettings element that ReadFTPSettingsFromXML reads; the caller appends it.
        /// </summary>
        public XmlElement WriteFTPSettingsToXML(XmlDocument doc)
        {
            XmlElement root = doc.CreateElement("ftpsettings");
            AddXmlValue(doc, root, "servername", Base64Servername);
            AddXmlValue(doc, root, "username", Base64Username);
            AddXmlValue(doc, root, "password", Base64Passwort);
            AddXmlValue(doc, root, "directories", Directories);
            AddXmlValue(doc, root, "hidepasswort", HidePasswort.ToString());
            AddXmlValue(doc, root, "autodelete", AutoDelete.ToString());
            AddXmlValue(doc, root, "openwebsite", OpenWebsite.ToString());
            AddXmlValue(doc, root, "ssltlsencryption", SSLTLSEncryption.ToString());
            AddXmlValue(doc, root, "synchronize", Synchronize.ToString());
            AddXmlValue(doc, root, "sftp", SFTP.ToString());
            AddXmlValue(doc, root, "sizesetpoint", SizeSetPoint.ToString());
            AddXmlValue(doc, root, "numthreads", NumThreads.ToString());
            return root;
        }

        private static string GetXmlValue(XmlNode node, string name, string defaultValue)
        {
            XmlNode child = node.SelectSingleNode(name);
            return child != null ? child.InnerText : defaultValue;
        }

        private static void AddXmlValue(XmlDocument doc, XmlElement root, string name, string text)
        {
            XmlElement element = doc.CreateElement(name);
            element.InnerText = text;
            root.AppendChild(element);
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
