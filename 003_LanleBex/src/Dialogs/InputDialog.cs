/*
 * Modal prompt for a single line of text, optionally checked by a validator before the dialog may
 * close with OK. The caller constructs it with a title, a prompt label, default text and a
 * validator, calls ShowDialog, and reads Result afterwards. The OK button carries DialogResult.OK
 * and is also the Accept button, so clicking it or pressing Enter raises FormClosing. There,
 * validation decides whether closing goes ahead and whether the text is copied into Result.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DALogic;
using DALogic.Validation;

namespace LanleBex.Dialogs
{
    public class InputDialog : Form
    {
        private IValidator _validator = null;
        public string Result { get { return _result; } }
        /// <summary>
        /// Stays empty unless the dialog closed with OK and passed validation, so a cancelled
        /// dialog yields an empty string.
        /// </summary>
        private string _result = "";

        public InputDialog(string header, string label, string defaultText, IValidator validator)
        {
            InitializeComponent();
            _validator = validator;


            labelHeader.Text = label;

            // An empty header keeps the title set from resources.
            if (header != "")
                Text = header;


            textBox.Text = defaultText;

        }
 

        private void buttonOK_Click(object sender, EventArgs e)
        {
          
        }

        private void HandleClose()
        {
            _result = textBox.Text;
        }

        private void InputDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                if (_validator != null)
                {
                    ValidationResult result = _validator.Validate(textBox.Text);

                    // A rejected value shows the validator's message and cancels the close,
                    // keeping the dialog open with the user's text for correction.
                    if (result.OK == false)
                    {
                        MessageBox.Show(result.Msg, CommonRes.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cancel = true;
                    }
                    else
                    {
                        HandleClose();
                    }
                
                }
                else
                {
                    // Without a validator any text, including an empty one, is accepted.
                    HandleClose();
                }
            
            }
        }

       

        private void InputDialog_Shown(object sender, EventArgs e)
        {
            // Selecting all before focusing lets the first keystroke replace the default text.
            textBox.SelectAll();
            textBox.Focus();
        }

        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.TextBox textBox;
        private System.Windows.Forms.Label labelHeader;
        #endregion 

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(InputDialog));
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.textBox = new System.Windows.Forms.TextBox();
            this.labelHeader = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // textBox
            // 
            resources.ApplyResources(this.textBox, "textBox");
            this.textBox.Name = "textBox";
            // 
            // labelHeader
            // 
            resources.ApplyResources(this.labelHeader, "labelHeader");
            this.labelHeader.Name = "labelHeader";
            // 
            // InputDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AcceptButton = this.buttonOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.labelHeader);
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "InputDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.InputDialog_FormClosing);
            this.Shown += new System.EventHandler(this.InputDialog_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
