/*
 * A find-and-replace bar whose buttons and F3 key only raise events for the hosting code; it does
 * not search anything itself, and the host reports the outcome back through IsFound. The host can
 * also call indexesOfSearchText, replaceAll and replace, which apply the current search and
 * replace box texts to a string it passes in. Find-next needs search text, while replace-next and
 * replace-all need both boxes filled. IsReplace switches between a one-row layout of 26 px and a
 * two-row layout of 53 px.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace InformationManagerWin.controls {
    public partial class SearchControl : UserControl {
        public event EventHandler SearchTextChanged;
        public event EventHandler ReplaceTextChanged;
        public event EventHandler ClickCloseButton;
        public event EventHandler ClickFindNextButton;
        public event EventHandler ClickReplaceNextButton;
        public event EventHandler ClickReplaceAllButton;
        public event EventHandler ClickReplaceDialogButton;

        /// <summary>
        /// The setter also updates which buttons are enabled; changing the text additionally fires
        /// TextChanged, which raises SearchTextChanged.
        /// </summary>
        public string SearchText {
            get {
                return this.textBoxSearch.Text;
            }

            set {
                this.textBoxSearch.Text = value;
                this.enableButtonsDependingOnSearchText();
            }
        }

        public string ReplaceText {
            get {
                return this.textBoxReplace.Text;
            }

            set {
                this.textBoxReplace.Text = value;
                this.enableButtonsDependingOnReplaceText();
            }
        }

        private bool _isFound;
        /// <summary>
        /// Write-only. False colours the search box with NotFoundColor and disables find-next and
        /// every replace control. True re-enables them all whether or not the boxes hold text, so
        /// it overrides the enabling rules below.
        /// </summary>
        public bool IsFound {
            set {
                this._isFound = value;
                if (this._isFound) {
                    this.btnFindNext.Enabled = true;
                    this.textBoxSearch.BackColor = Color.White;
                    this.textBoxReplace.Enabled = true;
                    this.btnReplaceNext.Enabled = true;
                    this.btnReplaceAll.Enabled = true;
                } else {
                    this.btnFindNext.Enabled = false;
                    this.textBoxSearch.BackColor = this._notFoundColor;
                    this.textBoxReplace.Enabled = false;
                    this.btnReplaceNext.Enabled = false;
                    this.btnReplaceAll.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Read only at the moment IsFound becomes false, so changing it does not recolour a box
        /// that is already marked.
        /// </summary>
        private Color _notFoundColor;
        public Color NotFoundColor {
            get {
                return this._notFoundColor;
            }

            set {
                this._notFoundColor = value;
            }
        }

        private bool _isReplace;
        /// <summary>
        /// The arrow keys must match the names set by SetKeyName in the designer code, because
        /// IndexOfKey returns -1 for an unknown key.
        /// </summary>
        public bool IsReplace {
            get {
                return this._isReplace;
            }

            set {
                this._isReplace = value;
                if (this._isReplace) {
                    this.textBoxReplace.Visible = true;
                    this.btnReplaceNext.Visible = true;
                    this.btnReplaceAll.Visible = true;
                    this.Height = 53;
                    this.btnReplaceDialog.ImageIndex = this.imageListIcons.Images.IndexOfKey("arrow_up_16px.png");
                } else {
                    this.textBoxReplace.Visible = false;
                    this.btnReplaceNext.Visible = false;
                    this.btnReplaceAll.Visible = false;
                    this.Height = 26;
                    this.btnReplaceDialog.ImageIndex = this.imageListIcons.Images.IndexOfKey("arrow_down_16px.png");
                }
            }
        }

        public SearchControl() {
            Init();
        }

        /// <summary>
        /// Init always sets IsReplace to false, so the requested mode is applied after it.
        /// </summary>
        public SearchControl(bool findAndReplace) {
            Init();
            this.IsReplace = findAndReplace;
        }

        /// <summary>
        /// InitializeComponent must run first because it creates every control used below. The grey
        /// text stays until the box is entered, and these tooltips replace the ones loaded from
        /// resources.
        /// </summary>
        private void Init() {
            InitializeComponent();
            this._notFoundColor = Color.PaleVioletRed;
            this.IsFound = true;
            this.IsReplace = false;
            this.textBoxSearch.ForeColor = Color.Gray;
            this.textBoxReplace.ForeColor = Color.Gray;

            this.toolTipClose.SetToolTip(this.btnClose, AppResources.SearchControl_Close);
            this.toolTipFindNext.SetToolTip(this.btnFindNext, AppResources.SearchControl_Next);
            this.toolTipReplaceNext.SetToolTip(this.btnReplaceNext, AppResources.SearchControl_ReplaceNext);
            this.toolTipReplaceAll.SetToolTip(this.btnReplaceAll, AppResources.SearchControl_ReplaceAll);
            this.toolTipReplaceDialog.SetToolTip(this.btnReplaceDialog, AppResources.SearchControl_Switch);
        }

        /// <summary>
        /// Clears both boxes and hides the bar before raising ClickCloseButton, so handlers see an
        /// empty, hidden control.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e) {
            reset();
            this.Visible = false;
            if (this.ClickCloseButton != null) {
                this.ClickCloseButton.Invoke(this, e);
            }
        }

        /// <summary>
        /// Each time the box gains focus its text is cleared, which disables the buttons and raises
        /// SearchTextChanged.
        /// </summary>
        private void textBoxSearch_Enter(object sender, EventArgs e) {
            this.textBoxSearch.ForeColor = Color.Black;
            this.SearchText = "";
        }

        private void textBoxReplace_Enter(object sender, EventArgs e) {
            this.textBoxReplace.ForeColor = Color.Black;
            this.ReplaceText = "";
        }

        /// <summary>
        /// The buttons are updated before the event is raised, so handlers see the current enabled
        /// state.
        /// </summary>
        private void textBoxSearch_TextChanged(object sender, EventArgs e) {
            this.enableButtonsDependingOnSearchText();

            if (this.SearchTextChanged != null) {
                this.SearchTextChanged.Invoke(this, e);
            }
        }

        private void textBoxReplace_TextChanged(object sender, EventArgs e) {
            this.enableButtonsDependingOnReplaceText();

            if (this.ReplaceTextChanged != null) {
                this.ReplaceTextChanged.Invoke(this, e);
            }
        }

        /// <summary>
        /// IsReplace is toggled first, so ClickReplaceDialogButton handlers read the new mode.
        /// </summary>
        private void btnReplaceDialog_Click(object sender, EventArgs e) {
            this.IsReplace = !this._isReplace;

            if (this.ClickReplaceDialogButton != null) {
                this.ClickReplaceDialogButton.Invoke(this, e);
            }
        }

        private void btnFindNext_Click(object sender, EventArgs e) {
            if (this.ClickFindNextButton != null) {
                this.ClickFindNextButton.Invoke(this, e);
            }
        }

        private void btnReplaceNext_Click(object sender, EventArgs e) {
            if (this.ClickReplaceNextButton != null) {
                this.ClickReplaceNextButton.Invoke(this, e);
            }
        }

        private void btnReplaceAll_Click(object sender, EventArgs e) {
            if (this.ClickReplaceAllButton != null) {
                this.ClickReplaceAllButton.Invoke(this, e);
            }
        }

        /// <summary>
        /// Finds non-overlapping matches in ascending order, moving past each whole match. For
        /// example, "aaaa" searched for "aa" gives 0 and 2, not 1. An empty search box returns an
        /// empty list.
        /// </summary>
        public List<int> indexesOfSearchText(string text, StringComparison comparisonType) {
            List<int> result = new List<int>(20);
            int found = 0;
            int offset = 0;

            if (this.textBoxSearch.Text.Length > 0) {
                while (found >= 0) {
                    found = text.IndexOf(this.textBoxSearch.Text, offset, comparisonType);
                    if (found >= 0) {
                        result.Add(found);
                        offset = found + this.textBoxSearch.Text.Length;
                    } else {
                        return result;
                    }
                }
            }

            return result; 
        }

        /// <summary>
        /// Replaces from the last match to the first so that earlier indexes stay valid as the
        /// length changes. For example, "a-b-a" with "a" replaced by "xyz" has indexes 0 and 4:
        /// index 4 gives "a-b-xyz", then index 0 gives "xyz-b-xyz". An empty replace box deletes
        /// the matches.
        /// </summary>
        public string replaceAll(string text, StringComparison comparisonType) {
            List<int> indexes = this.indexesOfSearchText(text, comparisonType);

            if (indexes != null && indexes.Count > 0) {
                for (int i = indexes.Count - 1; i >= 0; i--) {
                    text = text.Remove(indexes[i], this.textBoxSearch.Text.Length);
                    text = text.Insert(indexes[i], this.textBoxReplace.Text);
                }
            }

            return text;
        }

        /// <summary>
        /// Replaces one match at atIndex only when the text there equals the search text, ignoring
        /// case as the editor's search does. Substring throws if atIndex plus the search length
        /// runs past the end.
        /// </summary>
        public string replace(string text, int atIndex) {
            if (string.Equals(text.Substring(atIndex, this.textBoxSearch.Text.Length), this.textBoxSearch.Text, StringComparison.OrdinalIgnoreCase)) {
                // A caller replacing matches one at a time has to shift any later indexes by the
                // difference in length itself.
                text = text.Remove(atIndex, this.textBoxSearch.Text.Length);
                text = text.Insert(atIndex, this.textBoxReplace.Text);
            }

            return text;
        }

        /// <summary>
        /// Clear raises TextChanged on a box that held text, so the buttons are disabled and the
        /// change events are raised.
        /// </summary>
        public void reset() {
            this.textBoxSearch.Clear();
            this.textBoxReplace.Clear();
        }

        /// <summary>
        /// For example, search "foo" with an empty replace box enables only find-next.
        /// </summary>
        private void enableButtonsDependingOnSearchText() {
            if (this.textBoxSearch.Text.Length > 0) {
                this.btnFindNext.Enabled = true;
                this.btnReplaceNext.Enabled = this.textBoxReplace.Text.Length > 0;
                this.btnReplaceAll.Enabled = this.textBoxReplace.Text.Length > 0;
            } else {
                this.btnFindNext.Enabled = false;
                this.btnReplaceNext.Enabled = false;
                this.btnReplaceAll.Enabled = false;
            }
        }

        /// <summary>
        /// With replace text present, the search-text check still decides, so both replace buttons
        /// need both boxes filled.
        /// </summary>
        private void enableButtonsDependingOnReplaceText() {
            if (this.textBoxReplace.Text.Length > 0) {
                this.enableButtonsDependingOnSearchText();
            } else {
                this.btnReplaceNext.Enabled = false;
                this.btnReplaceAll.Enabled = false;
            }
        }

        /// <summary>
        /// Every KeyDown handler in the control goes to keyF3Pressed, so F3 works wherever focus
        /// is.
        /// </summary>
        private void SearchControl_KeyDown(object sender, KeyEventArgs e) {
            this.keyF3Pressed(sender, e);
        }

        private void textBoxSearch_KeyDown(object sender, KeyEventArgs e) {
            this.keyF3Pressed(sender, e);
        }

        private void btnFindNext_KeyDown(object sender, KeyEventArgs e) {
            this.keyF3Pressed(sender, e);
        }
        private void btnReplaceDialog_KeyDown(object sender, KeyEventArgs e) {
            this.keyF3Pressed(sender, e);
        }

        private void textBoxReplace_KeyDown(object sender, KeyEventArgs e) {
            this.keyF3Pressed(sender, e);
        }

        private void btnReplaceNext_KeyDown(object sender, KeyEventArgs e) {
            this.keyF3Pressed(sender, e);
        }

        private void btnReplaceAll_KeyDown(object sender, KeyEventArgs e) {
            this.keyF3Pressed(sender, e);
        }

        /// <summary>
        /// F3 raises ClickFindNextButton even while btnFindNext is disabled, passing the
        /// KeyEventArgs as the event arguments.
        /// </summary>
        private void keyF3Pressed(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.F3 && this.ClickFindNextButton != null) {
                this.ClickFindNextButton.Invoke(this, e);
            }
        }
    }
}
