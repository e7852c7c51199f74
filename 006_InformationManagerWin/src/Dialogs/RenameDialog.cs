/*
 * Previews and carries out a batch rename of the files in a list of OldNewFilenames entries. Shown
 * adds one row per entry showing the old file name. Each edit of the pattern box rebuilds every
 * new name from the pattern and writes the full path into the entry's NewFilename, so the rows and
 * the list must keep the same order. The placeholder buttons append tokens to the pattern. Rename
 * rejects duplicate targets, renames through FileSystem, and can also rewrite the old names inside
 * the editor's text.
 */
using InformationManagerLogic.FileOperations;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace InformationManagerWin.Dialogs
{
    public partial class RenameDialog : Form
    {
        /// <summary>
        /// The entries are changed in place, because NewFilename is set on each one, so the
        /// caller's list holds the targets after renaming.
        /// </summary>
        private List<OldNewFilenames> _fileList;
        /// <summary>
        /// Only changeReferences uses this. The parameterless constructor leaves it unset.
        /// </summary>
        private controls.AEditorControl _editorControl;

        public List<OldNewFilenames> FileList
        {
            get { return _fileList; }
            set { _fileList = value; }
        }

        public RenameDialog()
        {
            InitializeComponent();
            _fileList = new List<OldNewFilenames>();
        }

        public RenameDialog(List<OldNewFilenames> fileList, ref controls.AEditorControl editorControl)
        {
            InitializeComponent();
            _fileList = fileList;
            _editorControl = editorControl;
        }

        private void btnPlaceholderName_Click(object sender, EventArgs e)
        {
            // Setting Text raises TextChanged, which refreshes the preview. The caret then moves
            // to the end, so typing continues after the token rather than inside the old text.
            this.txtNewFilename.Text = this.txtNewFilename.Text + "[N]";
            this.txtNewFilename.Focus();
            this.txtNewFilename.SelectionStart = this.txtNewFilename.TextLength;
            this.txtNewFilename.SelectionLength = 0;
        }

        private void btnPlaceholderCounter_Click(object sender, EventArgs e)
        {
            // [C] becomes the entry's one-based position in the list.
            this.txtNewFilename.Text = this.txtNewFilename.Text + "[C]";
            this.txtNewFilename.Focus();
            this.txtNewFilename.SelectionStart = this.txtNewFilename.TextLength;
            this.txtNewFilename.SelectionLength = 0;
        }

        private void btnPlaceholderYear_Click(object sender, EventArgs e)
        {
            this.txtNewFilename.Text = this.txtNewFilename.Text + "[Y]";
            this.txtNewFilename.Focus();
            this.txtNewFilename.SelectionStart = this.txtNewFilename.TextLength;
            this.txtNewFilename.SelectionLength = 0;
        }

        private void btnPlaceholderMonth_Click(object sender, EventArgs e)
        {
            this.txtNewFilename.Text = this.txtNewFilename.Text + "[M]";
            this.txtNewFilename.Focus();
            this.txtNewFilename.SelectionStart = this.txtNewFilename.TextLength;
            this.txtNewFilename.SelectionLength = 0;
        }

        private void btnPlaceholderDay_Click(object sender, EventArgs e)
        {
            this.txtNewFilename.Text = this.txtNewFilename.Text + "[D]";
            this.txtNewFilename.Focus();
            this.txtNewFilename.SelectionStart = this.txtNewFilename.TextLength;
            this.txtNewFilename.SelectionLength = 0;
        }

        private void btnPlaceholderHour_Click(object sender, EventArgs e)
        {
            // Replace is case-sensitive, so lower-case [h] and [m] mean hour and minute, while
            // upper-case [M] means month.
            this.txtNewFilename.Text = this.txtNewFilename.Text + "[h]";
            this.txtNewFilename.Focus();
            this.txtNewFilename.SelectionStart = this.txtNewFilename.TextLength;
            this.txtNewFilename.SelectionLength = 0;
        }

        private void btnPlaceholderMinute_Click(object sender, EventArgs e)
        {
            this.txtNewFilename.Text = this.txtNewFilename.Text + "[m]";
            this.txtNewFilename.Focus();
            this.txtNewFilename.SelectionStart = this.txtNewFilename.TextLength;
            this.txtNewFilename.SelectionLength = 0;
        }

        private void RenameDialog_Shown(object sender, EventArgs e)
        {
            // The parameterless constructor starts with an empty list; FileList may set it to null,
            // and then no rows are shown.
            if (_fileList != null)
            {
                foreach (OldNewFilenames fn in _fileList)
                {
                    // Only the name part is shown. The second column stays empty until a pattern
                    // is typed.
                    string oldFilename = System.IO.Path.GetFileName(fn.OldFilename);
                    ListViewItem item = new ListViewItem(new string[] { oldFilename, "" });
                    this.listViewFilenames.Items.Add(item);
                }
            }
        }

        private void txtNewFilename_TextChanged(object sender, EventArgs e)
        {
            // Row i belongs to entry i because Shown added the rows in list order.
            for (int i = 0; i < _fileList.Count; i++)
            {
                // The date and time parts are not zero-padded. On 3 May at 09:05, [M] gives "5",
                // [D] gives "3", [h] gives "9" and [m] gives "5".
                DateTime dt = DateTime.Now;
                // The old extension is added after the pattern, so tokens never reach it and it is
                // always kept. For example, "trip_[C]" on the first entry "C:\pics\a.jpg" gives
                // "trip_1.jpg". An empty pattern gives the extension alone.
                string newFilename = this.txtNewFilename.Text + System.IO.Path.GetExtension(_fileList[i].OldFilename);
                newFilename = newFilename.Replace("[N]", System.IO.Path.GetFileNameWithoutExtension(_fileList[i].OldFilename));
                newFilename = newFilename.Replace("[C]", (i + 1).ToString());
                newFilename = newFilename.Replace("[Y]", dt.Year.ToString());
                newFilename = newFilename.Replace("[M]", dt.Month.ToString());
                newFilename = newFilename.Replace("[D]", dt.Day.ToString());
                newFilename = newFilename.Replace("[h]", dt.Hour.ToString());
                newFilename = newFilename.Replace("[m]", dt.Minute.ToString());

                this.listViewFilenames.Items[i].SubItems[1].Text = newFilename;
                // The new file stays in the old file's directory.
                _fileList[i].NewFilename = System.IO.Path.GetDirectoryName(_fileList[i].OldFilename) + System.IO.Path.DirectorySeparatorChar + newFilename;
            }
        }

        private void btnRename_Click(object sender, EventArgs e)
        {
            try
            {
                // Duplicates are checked across the whole list before any file is renamed. If one
                // is found, the dialog stays open so the pattern can be changed.
                if (FileSystem.IsIdenticalFilenameInList(_fileList))
                {
                    MessageBox.Show(AppResources.RenameDialog_MessageSameName, AppResources.RenameDialog_ErrorRename, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    FileSystem.Rename(_fileList);
                    if (chkRenameReferences.Checked)
                    {
                        // References change only after FileSystem.Rename returned without an
                        // exception.
                        changeReferences();
                    }
                    this.Close();
                }
            }
            catch (IOException exc)
            {
                // After an IOException the dialog stays open and shows the exception message after
                // the fixed text.
                MessageBox.Show(AppResources.RenameDialog_MessageErrorIOException + exc.Message, AppResources.RenameDialog_ErrorRename, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void changeReferences()
        {
            // The editor text is read once, rewritten as a whole and written back once.
            string text = _editorControl.GetText();
            // All names are replaced in one pass, so a reference already changed is not changed
            // again by a later pair. A name counts only where no letter, digit, '_', '-' or '.'
            // adjoins it, so "myphoto.jpg" stays when "photo.jpg" is renamed.
            Dictionary<string, string> names = new Dictionary<string, string>();
            foreach (OldNewFilenames fn in _fileList)
            {
                // The indexer lets two old paths with the same file name in different folders
                // share one key, with the later entry's new name winning, instead of throwing.
                names[Path.GetFileName(fn.OldFilename)] = Path.GetFileName(fn.NewFilename);
            }
            // Regex.Escape makes the dots in names match literally. The lambda looks up the
            // matched text, which equals a key exactly because matching is case-sensitive. For
            // example, "(photo.jpg)" becomes "(trip_1.jpg)", since brackets are not word
            // characters.
            text = Regex.Replace(text, @"(?<![\w.-])(?:" + string.Join("|", names.Keys.Select(Regex.Escape)) + @")(?![\w.-])", m => names[m.Value]);
            _editorControl.SetText(text);
        }
    }
}
