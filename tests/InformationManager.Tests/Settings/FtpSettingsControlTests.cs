using FTP.Controls;
using FTP.Logic;
using Xunit;

namespace InformationManager.Tests.Settings
{
    public class FtpSettingsControlTests
    {
        [Fact]
        public void UsrCntrFTPSettingsShowsASettingAndFillsAnFTPSetting()
        {
            using (UsrCntrFTPSettings control = new UsrCntrFTPSettings())
            {
                FTPSetting shown = new FTPSetting
                {
                    Servername = "ftp.example.org",
                    Username = "user",
                    Password = "secret",
                    Directories = "/www",
                    HidePasswort = true,
                    SSLTLSEncryption = true,
                    NumThreads = 4
                };
                control.updateControl(shown);
                Assert.Equal("ftp.example.org", control.TextboxServername.Text);
                Assert.Equal("secret", control.TextboxPasswort.Text);
                Assert.True(control.TextboxPasswort.UseSystemPasswordChar);
                Assert.Equal(4u, System.Convert.ToUInt32(control.ComboboxNumThreads.SelectedItem));

                // The user edits the fields.
                control.TextboxServername.Text = "ftp2.example.org";
                control.TextboxDirectory.Text = "/site";
                control.CheckboxPassword.Checked = false;
                control.CheckboxEncryption.Checked = false;
                control.CheckboxSFTP.Checked = true;
                control.ComboboxNumThreads.SelectedItem = 2u;
                Assert.False(control.TextboxPasswort.UseSystemPasswordChar);

                FTPSetting filled = new FTPSetting { AutoDelete = true, Synchronize = true };
                control.updateSetting(filled);
                Assert.Equal("ftp2.example.org", filled.Servername);
                Assert.Equal("user", filled.Username);
                Assert.Equal("secret", filled.Password);
                Assert.Equal("/site", filled.Directories);
                Assert.False(filled.HidePasswort);
                Assert.False(filled.SSLTLSEncryption);
                Assert.True(filled.SFTP);
                Assert.Equal(2u, filled.NumThreads);
                // What the panel does not show stays as it was.
                Assert.True(filled.AutoDelete);
                Assert.True(filled.Synchronize);

                // A thread count the list does not offer shows as one thread.
                control.updateControl(new FTPSetting { NumThreads = 0 });
                Assert.Equal(1u, System.Convert.ToUInt32(control.ComboboxNumThreads.SelectedItem));
            }
        }
    }
}
