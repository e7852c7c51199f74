using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using FTP.Logic;

namespace FTP.UI
{
    /// <summary>
    /// Manager of the stored FTP connections (profiles) of the user. OK stores the profiles and
    /// hands the chosen one back in SelectedFTPSetting; Cancel drops the changes.
    /// </summary>
    public partial class frmConnectionSettings : Form
    {
        private const string FILE_NAME = "ftpprofiles.xml";

        private class Profile
        {
            public string Name = "";
            public FTPSetting Setting = new FTPSetting();

            public override string ToString()
            {
                return Name;
            }
        }

        private List<Profile> _profiles = new List<Profile>();

        /// <summary>
        /// The profile whose values the edit panel shows.
        /// </summary>
        private Profile _shown;

        /// <summary>
        /// Set while the list is changed in code, so its selection event does not store or show.
        /// </summary>
        private bool _updating;

        public frmConnectionSettings()
        {
            InitializeComponent();
            LoadProfiles();
            foreach (Profile profile in _profiles)
            {
                listProfiles.Items.Add(profile);
            }
            if (listProfiles.Items.Count > 0)
            {
                listProfiles.SelectedIndex = 0;
            }
            UpdateButtons();
        }

        /// <summary>
        /// The connection chosen with OK.
        /// </summary>
        public FTPSetting SelectedFTPSetting { get; private set; }

        /// <summary>
        /// The file of the stored profiles in the user's local application data.
        /// </summary>
        private static string GetProfilesFile()
        {
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Application.ProductName);
            return Path.Combine(path, FILE_NAME);
        }

        private void LoadProfiles()
        {
            string file = GetProfilesFile();
            if (!File.Exists(file))
            {
                return;
            }
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(file);
            foreach (XmlNode node in doc.SelectNodes("/profiles/profile"))
            {
                Profile profile = new Profile();
                profile.Name = node.Attributes["name"].InnerText;
                profile.Setting.ReadFTPSettingsFromXML(node.SelectSingleNode("ftpsettings"));
                _profiles.Add(profile);
            }
        }

        private void SaveProfiles()
        {
            string file = GetProfilesFile();
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("profiles");
            doc.AppendChild(root);
            foreach (Profile profile in _profiles)
            {
                XmlElement element = doc.CreateElement("profile");
                element.SetAttribute("name", profile.Name);
                element.AppendChild(profile.Setting.WriteFTPSettingsToXML(doc));
                root.AppendChild(element);
            }
            doc.Save(file);
        }

        /// <summary>
        /// Takes the edit panel's values into the profile it shows.
        /// </summary>
        private void StoreShown()
        {
            if (_shown == null)
            {
                return;
            }
            usrCntrFTPSettings.updateSetting(_shown.Setting);
            if (usrCntrFTPSettings.TextboxProfilname.Text.Trim() != "")
            {
                _shown.Name = usrCntrFTPSettings.TextboxProfilname.Text.Trim();
            }
            // Putting the item back makes the list show a changed name.
            int index = listProfiles.Items.IndexOf(_shown);
            _updating = true;
            listProfiles.Items[index] = _shown;
            _updating = false;
        }

        private void ShowProfile(Profile profile)
        {
            _shown = profile;
            if (profile != null)
            {
                usrCntrFTPSettings.TextboxProfilname.Text = profile.Name;
                usrCntrFTPSettings.updateControl(profile.Setting);
            }
            UpdateButtons();
        }

        private void UpdateButtons()
        {
            usrCntrFTPSettings.Enabled = _shown != null;
            btnDelete.Enabled = _shown != null;
            btnOK.Enabled = _shown != null;
        }

        private void listProfiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_updating)
            {
                return;
            }
            StoreShown();
            ShowProfile((Profile)listProfiles.SelectedItem);
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            StoreShown();
            Profile profile = new Profile();
            profile.Name = "FTP " + (_profiles.Count + 1);
            _profiles.Add(profile);
            _updating = true;
            listProfiles.Items.Add(profile);
            listProfiles.SelectedItem = profile;
            _updating = false;
            ShowProfile(profile);
            usrCntrFTPSettings.TextboxProfilname.Focus();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (_shown == null)
            {
                return;
            }
            _profiles.Remove(_shown);
            _updating = true;
            listProfiles.Items.Remove(_shown);
            _updating = false;
            _shown = null;
            if (listProfiles.Items.Count > 0)
            {
                listProfiles.SelectedIndex = 0;
            }
            else
            {
                ShowProfile(null);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            StoreShown();
            SaveProfiles();
            SelectedFTPSetting = _shown.Setting;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
