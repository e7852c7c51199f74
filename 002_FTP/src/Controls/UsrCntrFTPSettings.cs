using System.Drawing;
using System.Windows.Forms;
using FTP.Logic;
using FTP.Resources;

namespace FTP.Controls
{
    /// <summary>
    /// Edit panel for one FTP connection. The host reads the fields it needs or lets updateSetting
    /// write them into an FTPSetting.
    /// </summary>
    public partial class UsrCntrFTPSettings : UserControl
    {
        public UsrCntrFTPSettings()
        {
            InitializeComponent();
            for (uint i = 1; i <= 10; i++)
            {
                ComboboxNumThreads.Items.Add(i);
            }
            ComboboxNumThreads.SelectedIndex = 0;
        }

        /// <summary>
        /// Icon of the host window.
        /// </summary>
        public Icon Icon { get; set; }

        /// <summary>
        /// Shows the values of the setting in the fields.
        /// </summary>
        public void updateControl(FTPSetting setting)
        {
            TextboxServername.Text = setting.Servername;
            TextboxUsername.Text = setting.Username;
            TextboxPasswort.Text = setting.Password;
            TextboxDirectory.Text = setting.Directories;
            CheckboxPassword.Checked = setting.HidePasswort;
            CheckboxEncryption.Checked = setting.SSLTLSEncryption;
            CheckboxSFTP.Checked = setting.SFTP;
            // A thread count outside the list selects the first entry.
            int index = ComboboxNumThreads.Items.IndexOf(setting.NumThreads);
            ComboboxNumThreads.SelectedIndex = index >= 0 ? index : 0;
        }

        /// <summary>
        /// Writes the fields into the setting; its other values stay as they are.
        /// </summary>
        public void updateSetting(FTPSetting setting)
        {
            setting.Servername = TextboxServername.Text;
            setting.Username = TextboxUsername.Text;
            setting.Password = TextboxPasswort.Text;
            setting.Directories = TextboxDirectory.Text;
            setting.HidePasswort = CheckboxPassword.Checked;
            setting.SSLTLSEncryption = CheckboxEncryption.Checked;
            setting.SFTP = CheckboxSFTP.Checked;
            setting.NumThreads = (uint)ComboboxNumThreads.SelectedItem;
        }

        /// <summary>
        /// Tests the connection with the values now in the fields (not yet saved anywhere) and
        /// tells the user the result.
        /// </summary>
        public bool TestConnection()
        {
            FTPSetting setting = new FTPSetting();
            updateSetting(setting);
            string message;
            if (setting.CheckConnection(out message))
            {
                MessageBox.Show(this, FTPResources.ConnectionTestPositive, FTPResources.ConnectionTest, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            MessageBox.Show(this, FTPResources.ConnectionTestNegative1 + '\n' + FTPResources.ConnectionTestNegative2 + "\n[" + message + "]",
                FTPResources.ConnectionTest, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        private void CheckboxPassword_CheckedChanged(object sender, System.EventArgs e)
        {
            // "Hide password" masks the password field.
            TextboxPasswort.UseSystemPasswordChar = CheckboxPassword.Checked;
        }
    }
}
