using System;
using System.IO;
using InformationManagerLogic;
using InformationManagerLogic.Validation;
using InformationManagerLogic.Model;
using Xunit;

namespace InformationManager.Tests.Logic
{
    [Collection(ProjectLogicCollection.Name)]
    public class SettingsTests
    {
        private const string APP_FOLDER = KeptUserFile.APP_FOLDER;

        /// <summary>
        /// Runs the action and puts back a per-user file the program may overwrite.
        /// </summary>
        private static void KeepUserFile(string fileName, Action action)
        {
            using (new KeptUserFile(fileName))
            {
                action();
            }
        }

        [Fact]
        public void RecentProjectsPutTheNewestFirstAndDropMissingFiles()
        {
            KeepUserFile(RecentlyUsedProjects.FILENAME, () =>
            {
                string dir = Path.Combine(Path.GetTempPath(), "imtest_" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                try
                {
                    string first = Path.Combine(dir, "first" + Consts.PROJECT_FILE_EXT);
                    string second = Path.Combine(dir, "second" + Consts.PROJECT_FILE_EXT);
                    File.WriteAllText(first, "<xml/>");
                    File.WriteAllText(second, "<xml/>");

                    RecentlyUsedProjects lru = RecentlyUsedProjects.GetInstance();
                    lru.AddProject(first);
                    lru.AddProject(second);
                    lru.AddProject(first);
                    Assert.Equal(first, lru.Items[0]);
                    Assert.Equal(second, lru.Items[1]);
                    Assert.Single(lru.Items, first);

                    // What was saved is read back.
                    lru.Load();
                    Assert.Equal(first, lru.Items[0]);

                    File.Delete(second);
                    lru = RecentlyUsedProjects.GetInstance();
                    Assert.DoesNotContain(second, lru.Items);
                    lru.Load();
                    Assert.DoesNotContain(second, lru.Items);
                    lru.RemoveItem(first);
                }
                finally
                {
                    Directory.Delete(dir, true);
                }
            });
        }

        [Fact]
        public void AppSettingsAreSavedAndLoaded()
        {
            string lang = AppSettings.Lang;
            KeepUserFile("settings.xml", () =>
            {
                AppSettings.Lang = "de";
                AppSettings.WindowWidth = 1234;
                AppSettings.FtpDetails = true;
                AppSettings.HelpCompilerPath = "/usr/bin/chmcmd";
                AppSettings.Save();

                AppSettings.Lang = "en";
                AppSettings.WindowWidth = 1;
                AppSettings.FtpDetails = false;
                AppSettings.HelpCompilerPath = "";
                AppSettings.Load();

                Assert.Equal("de", AppSettings.Lang);
                Assert.Equal(1234, AppSettings.WindowWidth);
                Assert.True(AppSettings.FtpDetails);
                Assert.Equal("/usr/bin/chmcmd", AppSettings.HelpCompilerPath);
            });
            AppSettings.Lang = lang;
        }

        [Fact]
        public void AppSettingsStartWithUndefinedLanguageWhenNoFileExists()
        {
            KeepUserFile("settings.xml", () =>
            {
                string file = Path.Combine(GlobalFunctions.GetAppDataPath(APP_FOLDER), "settings.xml");
                if (File.Exists(file)) File.Delete(file);
                AppSettings.Lang = "en";

                AppSettings.Load();

                Assert.Equal("undef", AppSettings.Lang);
                Assert.True(File.Exists(file));
            });
            AppSettings.Lang = "en";
        }

        [Fact]
        public void RegistrationWithAWrongKeyIsRefusedAndNothingIsStored()
        {
            KeepUserFile("reg.txt", () =>
            {
                string file = Path.Combine(GlobalFunctions.GetAppDataPath(APP_FOLDER), "reg.txt");
                if (File.Exists(file)) File.Delete(file);
                KeyLogic keys = KeyLogic.GetInstance();

                Assert.False(keys.Register("Test User", "1-2-3"));

                Assert.False(File.Exists(file));
                Assert.False(keys.IsRegistered());
                Assert.NotEqual("", keys.GetTestVersionHtml());
            });
        }

        [Fact]
        public void FileDialogFiltersArePairsOfTextAndPattern()
        {
            foreach (string filter in new[] { Consts.FILE_DLG_FILTER, Consts.CHM_DLG_FILTER })
            {
                Assert.Equal(0, filter.Split('|').Length % 2);
            }
        }

        [Fact]
        public void FolderNameValidatorWantsANewValidName()
        {
            using (TempProject p = new TempProject())
            {
                p.AddPage(p.Data.Root, "Docs");
                FolderNameValidator validator = new FolderNameValidator(p.Data.Root);

                Assert.True(validator.Validate("News").OK);

                ValidationResult empty = validator.Validate(" ");
                Assert.False(empty.OK);
                Assert.Equal("The name for the folder needs to be entered.", empty.Msg);

                ValidationResult invalid = validator.Validate("a/b");
                Assert.False(invalid.OK);
                Assert.StartsWith("The folder name must not contain", invalid.Msg);

                ValidationResult exists = validator.Validate("Docs");
                Assert.False(exists.OK);
                Assert.Equal("A folder with that name already exists.", exists.Msg);
            }
        }
    }
}
