using static InformationManagerLogic.Model.Consts;
using System;
using System.Windows.Forms;

namespace InformationManagerWin.controls
{
    public partial class MetatagControl : UserControl
    {
        public MetatagControl()
        {
            // InitializeComponent must run first, because the combo box used below is only created
            // there.
            InitializeComponent();

            // Enum.GetValues returns the members in ascending order of their underlying values, so
            // that order fixes which member sits at each index exposed by CmbCacheControl.
            cmbCacheControl.DataSource = Enum.GetValues(typeof(CacheControls));
            // Subscribers cannot have attached yet while the constructor runs, so any change
            // events raised by this selection reach nobody.
            cmbCacheControl.SelectedIndex = 0;
        }

        /// <summary>
        /// Cache control strategy
        /// </summary>
        public int CmbCacheControl
        {
            get
            {
                // Returns the position in the bound enum list, not the enum value itself. For
                // example, index 2 is the third CacheControls member in ascending value order.
                return cmbCacheControl.SelectedIndex;
            }
            set
            {
                // An index outside the list throws ArgumentOutOfRangeException, while -1 clears
                // the selection. A new index raises CacheControlSelectedIndexChanged and then
                // MetatagControlChanged.
                cmbCacheControl.SelectedIndex = value;
            }
        }

        /// <summary>
        /// Text title page
        /// </summary>
        public string TextTitle
        {
            get
            {
                return textTitle.Text;
            }
            set
            {
                // TextChanged only fires when the new text differs, so a host that loads data
                // through these setters gets change notifications just as it would from typing.
                textTitle.Text = value;
            }
        }

        /// <summary>
        /// Text Description
        /// </summary>
        public string TextDescription
        {
            get
            {
                return textDescription.Text;
            }
            set
            {
                textDescription.Text = value;
            }
        }

        /// <summary>
        /// Text Keywords
        /// </summary>
        public string TextKeywords
        {
            get
            {
                return textKeywords.Text;
            }
            set
            {
                textKeywords.Text = value;
            }
        }

        /// <summary>
        /// Text author
        /// </summary>
        public string TextAuthor
        {
            get
            {
                return textAuthor.Text;
            }
            set
            {
                textAuthor.Text = value;
            }
        }

        /// <summary>
        /// Text expires
        /// </summary>
        public string TextExpires
        {
            get
            {
                return textExpires.Text;
            }
            set
            {
                // The digit-only key filter applies only to typing. This setter accepts any
                // string, so readers of TextExpires should not assume it parses as a number.
                textExpires.Text = value;
            }
        }

        /// <summary>
        /// Date
        /// </summary>
        public bool ChkDate
        {
            get
            {
                return chkDate.Checked;
            }
            set
            {
                // Setting this to a different value runs chkDate_CheckedChanged, so the enabled
                // state of the date picker and the time checkbox stays in step with data loaded
                // from code.
                chkDate.Checked = value;
            }
        }

        /// <summary>
        /// Time
        /// </summary>
        public bool ChkTime
        {
            get
            {
                return chkTime.Checked;
            }
            set
            {
                chkTime.Checked = value;
            }
        }

        /// <summary>
        /// Expires date
        /// </summary>
        public bool ChkDateExpires
        {
            get
            {
                return chkDateExpires.Checked;
            }
            set
            {
                chkDateExpires.Checked = value;
            }
        }

        /// <summary>
        /// Expires time
        /// </summary>
        public bool ChkTimeExpires
        {
            get
            {
                return chkTimeExpires.Checked;
            }
            set
            {
                chkTimeExpires.Checked = value;
            }
        }

        /// <summary>
        /// Checkbox Pragma: no-cache
        /// </summary>
        public bool ChkPragmaNoCache
        {
            get
            {
                return chkPragmaNoCache.Checked;
            }
            set
            {
                chkPragmaNoCache.Checked = value;
            }
        }

        /// <summary>
        /// Checkbox NoIndex
        /// </summary>
        public bool ChkNoIndex
        {
            get
            {
                return chkNoIndex.Checked;
            }
            set
            {
                chkNoIndex.Checked = value;
            }
        }

        /// <summary>
        /// Checkbox NoFollow
        /// </summary>
        public bool ChkNoFollow
        {
            get
            {
                return chkNoFollow.Checked;
            }
            set
            {
                chkNoFollow.Checked = value;
            }
        }

        /// <summary>
        /// Format telephone checkbox
        /// </summary>
        public bool ChkTelephone
        {
            get
            {
                return chkTelephone.Checked;
            }
            set
            {
                chkTelephone.Checked = value;
            }
        }

        /// <summary>
        /// Format value telephone "YES"
        /// </summary>
        public bool RadioTelephoneYes
        {
            get
            {
                return radioTelephoneYes.Checked;
            }
            set
            {
                // Both radio buttons sit in the same group box, so checking one unchecks the
                // other. Setting this to false, however, does not check RadioTelephoneNo.
                radioTelephoneYes.Checked = value;
            }
        }

        /// <summary>
        /// Format value telephone "NO"
        /// </summary>
        public bool RadioTelephoneNo
        {
            get
            {
                return radioTelephoneNo.Checked;
            }
            set
            {
                radioTelephoneNo.Checked = value;
            }
        }

        /// <summary>
        /// Picker value
        /// </summary>
        public DateTime DatePicker
        {
            get
            {
                return datePicker.Value;
            }
            set
            {
                // DateTimePicker rejects values before its MinDate of 1 January 1980 with
                // ArgumentOutOfRangeException; this applies to all four picker properties.
                datePicker.Value = value;
            }
        }

        /// <summary>
        /// Picker Time value
        /// </summary>
        public DateTime TimePicker
        {
            get
            {
                return timePicker.Value;
            }
            set
            {
                // The picker shows only the time, but Value is a full DateTime that still carries
                // a date part, so callers should use TimeOfDay if they want the time alone.
                timePicker.Value = value;
            }
        }

        /// <summary>
        /// Picker Date expires
        /// </summary>
        public DateTime DatePickerExpires
        {
            get
            {
                return datePickerExpires.Value;
            }
            set
            {
                datePickerExpires.Value = value;
            }
        }

        /// <summary>
        /// Picker Time Expires
        /// </summary>
        public DateTime TimePickerExpires
        {
            get
            {
                return timePickerExpires.Value;
            }
            set
            {
                timePickerExpires.Value = value;
            }
        }

        /// <summary>
        /// EditBox HelpID
        /// </summary>
        public string HelpId
        {
            get
            {
                return edtHelpId.Text;
            }
            set
            {
                // Like TextExpires, this setter bypasses the key-press filter, so any text can be
                // stored.
                edtHelpId.Text = value;
            }
        }

        /// <summary>
        /// Chm files folder structure
        /// </summary>
        public bool ChmDirectory
        {
            get
            {
                return checkBoxChmFolder.Checked;
            }
            set
            {
                checkBoxChmFolder.Checked = value;
            }
        }

        private void textDescription_TextChanged(object sender, System.EventArgs e)
        {
            // Counts UTF-16 chars. For example, a description of "abc" shows "3 " followed by the
            // localized characters label.
            lblNumLetters.Text = textDescription.Text.Length.ToString() + " " + AppResources.MarkdownControl_Chars;

            // Every handler raises the specific event first and the aggregate one second, so
            // listeners to the specific event act before generic listeners.
            DescriptionTextChanged?.Invoke(this, e);
            MetatagControlChanged?.Invoke(this, e);
        }

        private void chkDate_CheckedChanged(object sender, System.EventArgs e)
        {
            datePicker.Enabled = chkDate.Checked;
            // Disabling chkTime does not uncheck it, so ChkTime can still read true while ChkDate
            // is false; consumers need to test both.
            chkTime.Enabled = chkDate.Checked;

            DateCheckedChanged?.Invoke(this, e);
            MetatagControlChanged?.Invoke(this, e);
        }

        private void chkTime_CheckedChanged(object sender, System.EventArgs e)
        {
            timePicker.Enabled = chkTime.Checked;

            TimeCheckedChanged?.Invoke(this, e);
            MetatagControlChanged?.Invoke(this, e);
        }

        private void chkTelephone_CheckedChanged(object sender, System.EventArgs e)
        {
            radioTelephoneYes.Enabled = chkTelephone.Checked;
            radioTelephoneNo.Enabled = chkTelephone.Checked;

            FormatPhoneCheckedChanged?.Invoke(this, e);
            MetatagControlChanged?.Invoke(this, e);
        }

        private void chkDateExpires_CheckedChanged(object sender, System.EventArgs e)
        {
            // The seconds field and the date-based expiry are mutually exclusive in the UI.
            // Checking the box disables textExpires and enables the date picker and the time
            // checkbox; unchecking reverses all three.
            textExpires.Enabled = !chkDateExpires.Checked;
            datePickerExpires.Enabled = chkDateExpires.Checked;
            // As with chkTime, chkTimeExpires keeps its checked state when disabled here.
            chkTimeExpires.Enabled = chkDateExpires.Checked;

            DateExpiresCheckedChanged?.Invoke(this, e);
            MetatagControlChanged?.Invoke(this, e);
        }

        private void chkTimeExpires_CheckedChanged(object sender, System.EventArgs e)
        {
            timePickerExpires.Enabled = chkTimeExpires.Checked;

            TimeExpiresCheckedChanged?.Invoke(this, e);
            MetatagControlChanged?.Invoke(this, e);
        }

        private void textExpires_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Setting Handled drops the character. Control characters such as backspace pass, so
            // editing still works. char.IsDigit also accepts non-ASCII decimal digits. Ctrl+V
            // arrives as a control character, so pasted text is not filtered.
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void textTitle_TextChanged(object sender, System.EventArgs e)
        {
            TitleTextChanged?.Invoke(this, e);
            MetatagControlChanged?.Invoke(this, e);
        }

        private void textAuthor_TextChanged(object sender, System.EventArgs e)
        {
            AuthorTextChanged?.Invoke(this, e);
            MetatagControlChanged?.Invoke(this, e);
        }

        private void textKeywords_TextChanged(object sender, System.EventArgs e)
        {
            KeywordsTextChanged?.Invoke(this, e);
            MetatagControlChanged?.Invoke(this, e);
        }

        private void datePicker_ValueChanged(object sender, System.EventArgs e)
        {
            DatePickerValueChanged?.Invoke(this, e);
            MetatagControlChanged?.Invoke(this, e);
        }

        private void timePicker_ValueChanged(object sender, System.EventArgs e)
        {
            TimePickerValueChanged?.Invoke(this, e);
            MetatagControlChanged?.Invoke(this, e);
        }

        private void chkNoIndex_CheckedChanged(object sender, System.EventArgs e)
        {
            RobotNoIndexCheckedChanged?.Invoke(this, e);
            MetatagControlChanged?.Invoke(this, e);
        }

        private void chkNoFollow_CheckedChanged(object sender, System.EventArgs e)
        {
            RobotNoFollowCheckedChanged?.Invoke(this, e);
            MetatagControlChanged?.Invoke(this, e);
        }

        /// <summary>
        /// When the user switches the selection, both radio handlers run, one for the button that
        /// unchecks and one for the button that checks. A single switch therefore raises
        /// MetatagControlChanged twice.
        /// </summary>
        private void radioTelephoneYes_CheckedChanged(object sender, System.EventArgs e)
        {
            FormatPhoneYESCheckedChanged?.Invoke(this, e);
            MetatagControlChanged?.Invoke(this, e);
        }

        private void radioTelephoneNo_CheckedChanged(object sender, System.EventArgs e)
        {
            FormatPhoneNOCheckedChanged?.Invoke(this, e);
            MetatagControlChanged?.Invoke(this, e);
        }

        private void cmbCacheControl_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            CacheControlSelectedIndexChanged?.Invoke(this, e);
            MetatagControlChanged?.Invoke(this, e);
        }

        private void chkPragmaNoCache_CheckedChanged(object sender, System.EventArgs e)
        {
            PragmaCheckedChanged?.Invoke(this, e);
            MetatagControlChanged?.Invoke(this, e);
        }

        private void datePickerExpires_ValueChanged(object sender, System.EventArgs e)
        {
            DatePickerExpiresValueChanged?.Invoke(this, e);
            MetatagControlChanged?.Invoke(this, e);
        }

        private void timePickerExpires_ValueChanged(object sender, System.EventArgs e)
        {
            TimePickerExpiresValueChanged?.Invoke(this, e);
            MetatagControlChanged?.Invoke(this, e);
        }

        private void textExpires_TextChanged(object sender, System.EventArgs e)
        {
            // Raised for every text change, including an empty field after deletion, so handlers
            // must cope with a value that does not parse.
            SecondsExpireTextChanged?.Invoke(this, e);
            MetatagControlChanged?.Invoke(this, e);
        }

        /// <summary>
        /// Shared by the CHM folder checkbox and the help ID box. It has no specific event, so
        /// hosts learn of these edits only through MetatagControlChanged.
        /// </summary>
        private void helpSettings_Changed(object sender, System.EventArgs e)
        {
            MetatagControlChanged?.Invoke(this, e);
        }

        private void edtHelpId_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Allows digits, '.' and control keys. Dots are not counted or positioned, so entries
            // such as "1..2." can be typed.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }
    }
}
