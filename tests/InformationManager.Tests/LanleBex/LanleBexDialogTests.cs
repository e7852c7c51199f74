using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DALogic;
using DALogic.Validation;
using LanleBex;
using LanleBex.Dialogs;
using LanleBex.FileControls;
using LanleBex.Web;
using InformationManager.Tests.Win;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace InformationManager.Tests.LanleBexTests
{
    /// <summary>
    /// The dialogs run modal loops and look at Application.OpenForms, so these tests run alone,
    /// not beside other tests that open forms.
    /// </summary>
    [CollectionDefinition("LanleBex dialogs", DisableParallelization = true)]
    public class LanleBexDialogCollection
    {
    }

    [Collection("LanleBex dialogs")]
    public class LanleBexDialogTests
    {
        /// <summary>
        /// While a modal dialog is open, runs one step per tick; a message box that opens meanwhile
        /// on this thread is closed by a second timer (a timer does not tick again while its own
        /// Tick runs) and its caption recorded. After the last step the dialog is closed.
        /// </summary>
        private class DialogDriver : IDisposable
        {
            private readonly Timer _steps = new Timer();
            private readonly Timer _boxes = new Timer();

            public DialogDriver(Form dialog, List<string> boxCaptions, params Action[] steps)
            {
                int step = 0;
                _boxes.Interval = 50;
                _boxes.Tick += (s, e) =>
                {
                    foreach (Form open in Application.OpenForms)
                    {
                        if (open != dialog && open.Visible && !open.InvokeRequired)
                        {
                            boxCaptions.Add(open.Text);
                            open.Close();
                            return;
                        }
                    }
                };
                _steps.Interval = 100;
                _steps.Tick += (s, e) =>
                {
                    if (!dialog.Visible) return;
                    if (step < steps.Length)
                        steps[step++]();
                    else
                        dialog.Close();
                };
                _boxes.Start();
                _steps.Start();
            }

            public void Dispose()
            {
                _steps.Dispose();
                _boxes.Dispose();
            }
        }

        private static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        private class NoSpacesValidator : IValidator
        {
            public ValidationResult Validate(object obj)
            {
                return ((string)obj).Contains(" ") ? new ValidationResult(false, "No spaces") : new ValidationResult(true, "");
            }
        }

        private class CountingAction : IAction
        {
            public int Count;

            public void Execute()
            {
                Count++;
            }
        }

        [Fact]
        public void InputDialogStaysOpenWhileItsValidatorRefusesTheText()
        {
            UiDriver.Run(() =>
            {
                using (InputDialog dlg = new InputDialog("", "Name:", "", new NoSpacesValidator()))
                {
                    TextBox box = (TextBox)dlg.Controls["textBox"];
                    Button ok = (Button)dlg.Controls["buttonOK"];
                    List<string> captions = new List<string>();
                    string resultAfterRefusal = null;
                    bool openAfterRefusal = false;
                    DialogResult answer;
                    using (new DialogDriver(dlg, captions,
                        () => { box.Text = "my page"; ok.PerformClick(); },
                        () =>
                        {
                            openAfterRefusal = dlg.Visible;
                            resultAfterRefusal = dlg.Result;
                            box.Text = "mypage";
                            ok.PerformClick();
                        }))
                    {
                        answer = dlg.ShowDialog();
                    }

                    Assert.Equal(new[] { CommonRes.Error }, captions);
                    Assert.True(openAfterRefusal);
                    Assert.Equal("", resultAfterRefusal);
                    Assert.Equal(DialogResult.OK, answer);
                    Assert.Equal("mypage", dlg.Result);
                }
            });
        }

        [Theory]
        [InlineData("http://www.example.com", true)]
        [InlineData("https://example.com/path/page.html?a=1", true)]
        [InlineData("http://", false)]
        [InlineData("www.example.com", false)]
        [InlineData("ftp://example.com", false)]
        [InlineData("http://localhost", false)]
        [InlineData("", false)]
        public void UrlTextBoxTellsAWebAddressFromOtherText(string text, bool valid)
        {
            UrlTextBox box = new UrlTextBox();
            box.Text = text;
            Assert.Equal(valid, box.IsUrlValid);
        }

        [Fact]
        public void UrlTextBoxReportsEachChangeWithTheNewValidity()
        {
            UrlTextBox box = new UrlTextBox();
            List<bool> seen = new List<bool>();
            box.URLTextChanged += (s, e) => seen.Add(box.IsUrlValid);

            box.Text = "http://";
            box.Text = "http://www.example.com";

            Assert.Equal(new[] { false, true }, seen);
        }

        [Theory]
        [InlineData("pictureGerman", "de")]
        [InlineData("pictureEnglish", "en")]
        [InlineData(null, "en")]
        public void LanguageSelectionGivesTheLanguageOfTheClickedFlag(string picture, string expected)
        {
            UiDriver.Run(() =>
            {
                using (LanguageSelectionDlg dlg = new LanguageSelectionDlg())
                {
                    // Without a click the dialog is closed as by its title bar.
                    dlg.Shown += (s, e) => dlg.BeginInvoke(new Action(() =>
                    {
                        if (picture != null)
                            Click(dlg.Controls[picture]);
                        else
                            dlg.Close();
                    }));
                    dlg.ShowDialog();
                    Assert.False(dlg.Visible);
                    Assert.Equal(expected, dlg.SelectedLang);
                }
            });
        }

        private static Form OpenErrorDialog()
        {
            foreach (Form open in Application.OpenForms)
                if (open is ErrorDialog)
                    return open;
            return null;
        }

        [Theory]
        [InlineData("System.IO.IOException: disk full\n   at Save()")]
        [InlineData("")]
        public void ErrorDialogShowsTheErrorAndCopiesItsDetails(string details)
        {
            UiDriver.Run(() =>
            {
                List<string> captions = new List<string>();
                string header = null, log = null, clipboard = null;
                bool contactShown = true;
                DialogDriver driver = null;
                Timer timer = new Timer();
                timer.Interval = 50;
                timer.Tick += (s, e) =>
                {
                    Form dlg = OpenErrorDialog();
                    if (dlg == null || !dlg.Visible) return;
                    timer.Stop();
                    header = dlg.Controls["labelErrorHeader"].Text;
                    log = dlg.Controls["textBoxLog"].Text;
                    contactShown = dlg.Controls["buttonContact"].Visible;
                    driver = new DialogDriver(dlg, captions,
                        () => ((Button)dlg.Controls["buttonCopyErrorMessage"]).PerformClick(),
                        () => { clipboard = Clipboard.GetText(); ((Button)dlg.Controls["buttonOK"]).PerformClick(); });
                };
                timer.Start();
                ErrorDialog.Show("Saving failed", details);
                timer.Dispose();
                driver.Dispose();

                Assert.Equal("Saving failed", header);
                Assert.Equal(details, log);
                Assert.False(contactShown);
                // Without details there is nothing to copy and nothing to tell.
                Assert.Equal(details.Length > 0 ? new[] { Resource.ErrorDialog_Copy } : new string[0], captions);
                if (details.Length > 0)
                    Assert.Equal(details, clipboard);
            });
        }

        [Fact]
        public void ErrorDialogContactButtonRunsTheGivenAction()
        {
            CountingAction action = new CountingAction();
            UiDriver.Run(() =>
            {
                bool contactShown = false;
                Timer timer = new Timer();
                timer.Interval = 50;
                timer.Tick += (s, e) =>
                {
                    Form dlg = OpenErrorDialog();
                    if (dlg == null || !dlg.Visible) return;
                    timer.Stop();
                    Button contact = (Button)dlg.Controls["buttonContact"];
                    contactShown = contact.Visible;
                    contact.PerformClick();
                    dlg.Close();
                };
                timer.Start();
                ErrorDialog.Show("Saving failed", "details", action);

                Assert.True(contactShown);
            });
            Assert.Equal(1, action.Count);
        }

        [Fact]
        public void FilePathControlNoticesAFileThatAppearsLater()
        {
            string path = Path.Combine(Path.GetTempPath(), "lanlebex-" + Guid.NewGuid().ToString("N") + ".exe");
            try
            {
                UiDriver.Run(() =>
                {
                    using (Form form = new Form())
                    {
                        FilePathControl control = new FilePathControl();
                        form.Controls.Add(control);
                        form.Show();
                        control.FileName = path;
                        Application.DoEvents();
                        Assert.True(control.pictureBoxFAIL.Visible);

                        File.WriteAllText(path, "");
                        control.timerRefresh.Enabled = true;
                        UiDriver.Pump(() => !control.pictureBoxFAIL.Visible, 10000, false);
                        Assert.False(control.pictureBoxFAIL.Visible);
                        Assert.True(control.IsFileValid());
                        form.Close();
                    }
                });
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
