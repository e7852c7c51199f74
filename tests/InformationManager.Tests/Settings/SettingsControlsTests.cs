using System.IO;
using System.Linq;
using System.Windows.Forms;
using InformationManager.Tests.Logic;
using InformationManager.Tests.Win;
using InformationManagerLogic.Model;
using InformationManagerWin.CHM;
using InformationManagerWin.controls;
using InformationManagerWin.Dialogs;
using Xunit;

namespace InformationManager.Tests.Settings
{
    /// <summary>
    /// The plain WinForms tabs of the settings dialog, used as the dialog uses them.
    /// </summary>
    [Collection(ProjectLogicCollection.Name)]
    public class SettingsControlsTests
    {
        [Fact]
        public void CHMSettingsWritesItsFormIntoTheChmDataAndBack()
        {
            using (TempProject p = new TempProject())
            {
                UiDriver.Run(() =>
                {
                    using (Form host = new Form())
                    {
                        CHMSettings control = new CHMSettings();
                        host.Controls.Add(control);
                        host.Show();
                        CHMExportData data = p.Data.ChmExportData;
                        data.Title = "Manual";
                        data.Language = 5;
                        data.StartPage = "A/index.html";
                        data.AddFullTextSearch = true;
                        data.WindowLeft = 10;
                        data.WindowTop = 20;
                        data.WindowWidth = 640;
                        data.WindowHeight = 480;
                        data.ButtonHideShow = true;
                        data.ButtonBack = false;
                        data.ButtonForward = false;
                        data.ButtonStop = true;
                        data.ButtonRefresh = true;
                        data.ButtonHome = false;
                        data.ButtonOptions = true;
                        data.ButtonPrint = true;
                        data.AddRoot = false;
                        data.ThemeName = "Standard";

                        // As the settings dialog opens it.
                        control.Data = data;
                        control.ModelToForm();
                        Assert.Equal("Manual", UiDriver.Field<TextBox>(control, "edtTitle").Text);
                        Assert.Equal(5, UiDriver.Field<ComboBox>(control, "cboLanguage").SelectedIndex);
                        Assert.Equal(640, UiDriver.Field<NumericUpDown>(control, "edtWidth").Value);
                        Assert.True(UiDriver.Field<PictureBox>(control, "pictureBoxNoRoot").Visible);

                        // The user edits the title, a button and the viewer template.
                        UiDriver.Field<TextBox>(control, "edtTitle").Text = "User manual";
                        UiDriver.Field<CheckBox>(control, "chkHome").Checked = true;
                        UiDriver.Field<DAWPFControls.Web.HtmlSourceEditor>(control, "htmlSourceEditor").SetContent("<html><!-- content --></html>");

                        // OK writes the form into the project's CHM data.
                        p.Data.ChmExportData = new CHMExportData();
                        control.FormToModel();
                        CHMExportData written = p.Data.ChmExportData;
                        Assert.Equal("User manual", written.Title);
                        Assert.Equal(5, written.Language);
                        Assert.Equal("A/index.html", written.StartPage);
                        Assert.True(written.AddFullTextSearch);
                        Assert.Equal(new[] { 10, 20, 640, 480 }, new[] { written.WindowLeft, written.WindowTop, written.WindowWidth, written.WindowHeight });
                        Assert.Equal(new[] { true, false, false, true, true, true, true, true },
                            new[] { written.ButtonHideShow, written.ButtonBack, written.ButtonForward, written.ButtonStop,
                                written.ButtonRefresh, written.ButtonHome, written.ButtonOptions, written.ButtonPrint });
                        Assert.False(written.AddRoot);
                        Assert.Equal("Standard", written.ThemeName);
                        Assert.Equal("<html><!-- content --></html>", File.ReadAllText(p.Folder("_internal", "chm_template.html")));
                    }
                });

                p.Logic.SaveProject();
                p.Logic.LoadProject(p.File);
                Assert.Equal("User manual", p.Data.ChmExportData.Title);
                Assert.True(p.Data.ChmExportData.ButtonHome);
                Assert.Equal("A/index.html", p.Data.ChmExportData.StartPage);
            }
        }

        [Fact]
        public void PlaceholdersEditedThroughPlaceholderComponentReachTheDesign()
        {
            using (TempProject p = new TempProject())
            {
                UiDriver.Run(() =>
                {
                    using (Form host = new Form())
                    {
                        PlaceholderComponent component = new PlaceholderComponent();
                        host.Controls.Add(component);
                        host.Show();
                        ListView list = UiDriver.Field<ListView>(component, "listViewPlaceHolders");

                        list.Items.Cast<ListViewItem>().First(i => i.Text == "<!--sitetitle-->").Selected = true;
                        UiDriver.When<InputDialog>(dlg =>
                        {
                            UiDriver.Find<TextBox>(dlg).Text = "Handbook";
                            UiDriver.Find<Button>(dlg, b => b.Text == "OK").PerformClick();
                        });
                        UiDriver.Field<ToolStripButton>(component, "placeHolderEdit").PerformClick();
                        Assert.Equal("Handbook", list.Items.Cast<ListViewItem>().First(i => i.Text == "<!--sitetitle-->").SubItems[2].Text);

                        list.Items.Cast<ListViewItem>().First(i => i.Text == "<!--footer-->").Selected = true;
                        UiDriver.WhenMessageBox("Yes");
                        UiDriver.Field<ToolStripButton>(component, "placeholderDelete").PerformClick();
                        Assert.DoesNotContain(list.Items.Cast<ListViewItem>(), i => i.Text == "<!--footer-->");

                        UiDriver.When<PlaceholderDialog>(dlg =>
                        {
                            UiDriver.Field<TextBox>(dlg, "textBoxName").Text = "phone";
                            UiDriver.Field<TextBox>(dlg, "textBoxContent").Text = "555-0100";
                            UiDriver.Field<Button>(dlg, "buttonOK").PerformClick();
                        });
                        UiDriver.Field<ToolStripButton>(component, "placeHolderNew").PerformClick();
                        Assert.Contains(list.Items.Cast<ListViewItem>(), i => i.Text == "<!--phone-->");

                        // Nothing reaches the project before the dialog's OK.
                        Assert.Equal("My website", p.Data.Design.Placeholders.First(ph => ph.ID == "sitetitle").Content);
                        component.DlgToModel();
                    }
                });

                Assert.Equal("Handbook", p.Data.Design.Placeholders.First(ph => ph.ID == "sitetitle").Content);
                Assert.DoesNotContain(p.Data.Design.Placeholders, ph => ph.ID == "footer");
                p.Logic.SaveProject();
                p.Logic.LoadProject(p.File);
                Assert.Equal("Handbook", p.Data.Design.Placeholders.First(ph => ph.ID == "sitetitle").Content);
                Assert.Equal("Call 555-0100", InformationManagerLogic.MarkdownGenerator.InsertPlaceHolders("Call <!--phone-->"));
            }
        }
    }
}
