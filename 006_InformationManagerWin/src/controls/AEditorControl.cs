/*
 * Base Windows Forms control for the page editors, holding the shared header controls and a set of
 * virtual hooks whose base versions do nothing or return empty values. UpdateCommonControls copies
 * the selected node's draft flag, label and meta settings into the header controls.
 * UpdateCommonModel copies the control values back into the node. _isUpdatingGUI is raised during
 * the first copy so that the second writes nothing in the meantime. Both methods dereference
 * _checkBoxDraft, _labelTitle and _metatagControl, which this class never assigns, so a subclass
 * has to set them before either method runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using InformationManagerLogic;
using InformationManagerLogic.Model;

namespace InformationManagerWin.controls
{
    /// <summary>
    /// Base class of the editor controls
    /// </summary>
    public class AEditorControl : UserControl
    {
        protected InformationManagerLogic.EditorLogic _editorLogic = new InformationManagerLogic.EditorLogic();

        /// <summary>
        /// True only while UpdateCommonControls fills the controls; a call to UpdateCommonModel
        /// made during the fill, for example from a control's change event, returns without writing
        /// half-loaded values into the node.
        /// </summary>
        protected bool _isUpdatingGUI;

        /// <summary>
        /// Read through Logic; the base setter discards its value, so this stays null unless a
        /// subclass assigns it or overrides Logic.
        /// </summary>
        protected ProjectLogic _logic;

        /// <summary>
        /// Stays NULL until a value is assigned through EditorType.
        /// </summary>
        private NodeSettings.EditorType _editorType = NodeSettings.EditorType.NULL;

        /// <summary>
        /// These three header controls are not created here; the subclass must assign them before
        /// UpdateCommonControls or UpdateCommonModel is called, or those methods throw on null.
        /// </summary>
        protected MetatagControl _metatagControl;
        protected CheckBox _checkBoxDraft;
        protected Label _labelTitle;

        /// <summary>
        /// Created in InitializeComponent and disposed in Dispose.
        /// </summary>
        private IContainer components;

        public AEditorControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets and returns the logic of the editor.
        /// </summary>
        public virtual ProjectLogic Logic
        {
            get
            {
                return _logic;
            }
            // Intentionally empty in the base class; an override is needed for a set to have any
            // effect.
            set
            {
            }
        }

        /// <summary>
        /// Returns the search control of this editor.
        /// </summary>
        public virtual SearchControl SearchControl { get; }

        public NodeSettings.EditorType EditorType
        {
            get
            {
                return _editorType;
            }
            set
            {
                _editorType = value;
            }
        }

        /// <summary>
        /// Like the other virtual hooks below, an empty default that concrete editors override when
        /// they support the action.
        /// </summary>
        public virtual void ActivateCountTimer(bool activate) { }

        /// <summary>
        /// Shows the text of the selected page.
        /// </summary>
        public virtual void SetText(string s) { }

        /// <summary>
        /// Returns the text of the page as it is saved to its file.
        /// </summary>
        public virtual string GetText() { return ""; }

        /// <summary>
        /// Returns to the editor tab.
        /// </summary>
        public virtual void ResetTab() { }

        /// <summary>
        /// Fills the header and meta controls from the selected node.
        /// </summary>
        public virtual void UpdateNodeSelection() { }

        /// <summary>
        /// Writes the header and meta controls back into the selected node.
        /// </summary>
        public virtual void UpdateModel() { }

        public virtual void InsertComment(string text) { }

        /// <summary>
        /// Inserts a link (or an image) to a file of the page.
        /// </summary>
        public virtual void InsertLink(FileNode fileNode) { }

        /// <summary>
        /// Puts the focus into the text editor; hides Control.Focus, which is not virtual.
        /// </summary>
        public new virtual void Focus() { base.Focus(); }

        public virtual void EnableToolbar(bool enabled) { }

        public virtual void EnableEditor(bool enabled) { }

        public virtual void SetCaret(int caret) { }

        public virtual void ResetSearchControl() { }

        /// <summary>
        /// Inits the controls in the header of the editor tab
        /// </summary>
        protected void UpdateCommonControls()
        {
            // Raised before any control is touched, because setting Checked or Text can raise
            // change events that lead back to UpdateCommonModel.
            _isUpdatingGUI = true;

            // Unlike UpdateCommonModel, this does not check for null, so a node must be selected
            // before the call.
            DirectoryNode n = ProjectLogic.Instance.ProjectData.SelectedNode;
            _checkBoxDraft.Checked = n.NodeSettings.IsDraft();
            _labelTitle.Text = n.Label;
            _metatagControl.TextTitle = n.NodeSettings.MetaSettings.Title;
            _metatagControl.TextAuthor = n.NodeSettings.MetaSettings.Author;
            _metatagControl.TextDescription = n.NodeSettings.MetaSettings.Description;
            _metatagControl.TextKeywords = n.NodeSettings.MetaSettings.Keywords;
            _metatagControl.ChkNoIndex = n.NodeSettings.MetaSettings.RobotsNoIndex;
            _metatagControl.ChkNoFollow = n.NodeSettings.MetaSettings.RobotsNoFollow;

            _metatagControl.ChkDate = n.NodeSettings.MetaSettings.IsDate;
            _metatagControl.ChkTime = n.NodeSettings.MetaSettings.IsTime;

            // DateTime.MinValue marks an unset date; in that case the picker shows today so it
            // never holds MinValue, while the unchecked ChkDate keeps the date unused.
            if (n.NodeSettings.MetaSettings.IsDate && n.NodeSettings.MetaSettings.Date != DateTime.MinValue)
            {
                _metatagControl.DatePicker = n.NodeSettings.MetaSettings.Date;
            }
            else
            {
                _metatagControl.DatePicker = DateTime.Today;
            }

            // Same rule as the date: an unset time or unchecked flag leaves the picker at the
            // current time.
            if (n.NodeSettings.MetaSettings.IsTime && n.NodeSettings.MetaSettings.Time != DateTime.MinValue)
            {
                _metatagControl.TimePicker = n.NodeSettings.MetaSettings.Time;
            }
            else
            {
                _metatagControl.TimePicker = DateTime.Now;
            }

            _metatagControl.ChkTelephone = n.NodeSettings.MetaSettings.IsTelephone;
            // The two radio buttons are set as complements so exactly one is checked.
            _metatagControl.RadioTelephoneNo = !n.NodeSettings.MetaSettings.RecognizeTelephone;
            _metatagControl.RadioTelephoneYes = n.NodeSettings.MetaSettings.RecognizeTelephone;

            _metatagControl.ChkDateExpires = n.NodeSettings.MetaSettings.IsDateExpires;
            _metatagControl.ChkTimeExpires = n.NodeSettings.MetaSettings.IsTimeExpires;

            // Expiry is kept either as an absolute date or as a number of seconds. With a stored
            // date the seconds box is blanked; otherwise -1 means no seconds, so SecondsExpires
            // 3600 shows "3600" and -1 shows an empty box.
            if (n.NodeSettings.MetaSettings.IsDateExpires && n.NodeSettings.MetaSettings.DateExpires != DateTime.MinValue)
            {
                _metatagControl.DatePickerExpires = n.NodeSettings.MetaSettings.DateExpires;
                _metatagControl.TextExpires = "";
            }
            else
            {
                _metatagControl.DatePickerExpires = DateTime.Today;
                if(n.NodeSettings.MetaSettings.SecondsExpires != -1)
                {
                    _metatagControl.TextExpires = n.NodeSettings.MetaSettings.SecondsExpires.ToString();
                }
                else
                {
                    _metatagControl.TextExpires = "";
                }
            }

            if (n.NodeSettings.MetaSettings.IsTimeExpires && n.NodeSettings.MetaSettings.TimeExpires != DateTime.MinValue)
            {
                _metatagControl.TimePickerExpires = n.NodeSettings.MetaSettings.TimeExpires;
            }
            else
            {
                _metatagControl.TimePickerExpires = DateTime.Now;
            }

            // The enum value is used directly as the combo index, and UpdateCommonModel casts the
            // index back, so the combo items must follow the enum's numeric order.
            _metatagControl.CmbCacheControl = (int)n.NodeSettings.MetaSettings.CacheControl;
            _metatagControl.ChkPragmaNoCache = n.NodeSettings.MetaSettings.IsPragmaCacheControl;

            _metatagControl.HelpId = n.NodeSettings.MetaSettings.HelpId;

            _metatagControl.ChmDirectory = n.NodeSettings.MetaSettings.ChmDirectory;

            // Lowered only after every control is filled, so change events from any of the
            // assignments above are ignored.
            _isUpdatingGUI = false;
        }

        /// <summary>
        /// Updates the meta tags information in the model.
        /// </summary>
        protected void UpdateCommonModel()
        {
            // Does nothing when no node is selected or when the controls are being filled from the
            // model.
            if (ProjectLogic.Instance.ProjectData.SelectedNode != null && !_isUpdatingGUI)
            {
                // Fetches the node from the tree by Id and silently stops if no node has that Id.
                DirectoryNode n = TreeHelper.GetNode(ProjectLogic.Instance.ProjectData.SelectedNode.Id);
                if (n == null)
                {
                    return;
                }
                n.NodeSettings.SetDraft(_checkBoxDraft.Checked);
                n.NodeSettings.MetaSettings.Title = _metatagControl.TextTitle;
                n.NodeSettings.MetaSettings.Author = _metatagControl.TextAuthor;
                n.NodeSettings.MetaSettings.Description = _metatagControl.TextDescription;
                n.NodeSettings.MetaSettings.Keywords = _metatagControl.TextKeywords;
                n.NodeSettings.MetaSettings.RobotsNoIndex = _metatagControl.ChkNoIndex;
                n.NodeSettings.MetaSettings.RobotsNoFollow = _metatagControl.ChkNoFollow;

                n.NodeSettings.MetaSettings.IsDate = _metatagControl.ChkDate;
                n.NodeSettings.MetaSettings.IsTime = _metatagControl.ChkTime;

                // An unchecked date is stored as DateTime.MinValue, the same marker
                // UpdateCommonControls reads as unset.
                if (_metatagControl.ChkDate)
                {
                    n.NodeSettings.MetaSettings.Date = _metatagControl.DatePicker;
                }
                else
                {
                    n.NodeSettings.MetaSettings.Date = DateTime.MinValue;
                }

                // The time follows the same MinValue rule as the date.
                if (_metatagControl.ChkTime)
                {
                    n.NodeSettings.MetaSettings.Time = _metatagControl.TimePicker;
                }
                else
                {
                    n.NodeSettings.MetaSettings.Time = DateTime.MinValue;
                }

                n.NodeSettings.MetaSettings.IsTelephone = _metatagControl.ChkTelephone;
                // Only the Yes button is read; No being checked simply stores false.
                n.NodeSettings.MetaSettings.RecognizeTelephone = _metatagControl.RadioTelephoneYes;

                n.NodeSettings.MetaSettings.IsDateExpires = _metatagControl.ChkDateExpires;
                n.NodeSettings.MetaSettings.IsTimeExpires = _metatagControl.ChkTimeExpires;

                if (_metatagControl.ChkDateExpires)
                {
                    n.NodeSettings.MetaSettings.DateExpires = _metatagControl.DatePickerExpires;
                    // Choosing an absolute expiry date clears the seconds value to -1, so only one
                    // form of expiry is stored at a time.
                    n.NodeSettings.MetaSettings.SecondsExpires = -1;
                }
                else
                {
                    // Without a date the expiry falls back to seconds, taken from the text box as
                    // described below.
                    n.NodeSettings.MetaSettings.DateExpires = DateTime.MinValue;

                    // Blank or whitespace-only text stores -1. Other text that parses as an int
                    // is stored, so "3600" stores 3600; text like "1h" stores -1 as well.
                    if(_metatagControl.TextExpires.Trim() == "")
                    {
                        n.NodeSettings.MetaSettings.SecondsExpires = -1;
                    }
                    else
                    {
                        n.NodeSettings.MetaSettings.SecondsExpires = int.TryParse(_metatagControl.TextExpires, out int seconds) ? seconds : -1;
                    }
                }

                // TimeExpires follows the same MinValue rule as the other dates.
                if (_metatagControl.ChkTimeExpires)
                {
                    n.NodeSettings.MetaSettings.TimeExpires = _metatagControl.TimePickerExpires;
                }
                else
                {
                    n.NodeSettings.MetaSettings.TimeExpires = DateTime.MinValue;
                }

                // The combo index is cast back to the enum, mirroring the cast in
                // UpdateCommonControls.
                n.NodeSettings.MetaSettings.CacheControl = (Consts.CacheControls)_metatagControl.CmbCacheControl;
                n.NodeSettings.MetaSettings.IsPragmaCacheControl = _metatagControl.ChkPragmaNoCache;

                n.NodeSettings.MetaSettings.HelpId = _metatagControl.HelpId;

                n.NodeSettings.MetaSettings.ChmDirectory = _metatagControl.ChmDirectory;
            }
        }

        /// <summary>
        /// Disposes the designer container when disposing is true, then lets UserControl release
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the container disposed in Dispose and scales the layout by font.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
