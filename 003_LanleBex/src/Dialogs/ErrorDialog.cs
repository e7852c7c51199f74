/*
 * Modal error window that shows a headline message, a longer internal text the user can copy to
 * the clipboard, and an optional contact button. Callers use one of the static Show methods. Each
 * builds the dialog through the private constructor, shows it with ShowDialog and disposes it once
 * it closes. The constructor puts the two strings into their controls and decides whether the
 * contact button is visible.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DALogic;

namespace LanleBex.Dialogs
{
    public class ErrorDialog : Form
    {
        /// <summary>
        /// Holds the contact action only when one was passed; it stays null otherwise, and the
        /// contact click then does nothing.
        /// </summary>
        IAction _action = null;

        private ErrorDialog(string errorMessage, string internalInformation, IAction contactAction)
        {
            InitializeComponent();

            labelErrorHeader.Text = errorMessage;
            textBoxLog.Text = internalInformation;

            // A null action hides the contact button instead of leaving a button that would do
            // nothing.
            if(contactAction != null)
            {
                _action = contactAction;
                buttonContact.Visible = true;
            }
            else
            {
                buttonContact.Visible = false;
            }
        }

        public static void Show(string errorMessage, string internalInformation)
        {
            using (ErrorDialog dlg = new ErrorDialog(errorMessage, internalInformation, null))
                dlg.ShowDialog();
        }

        public static void Show(string errorMessage, string internalInformation, IAction contactAction)
        {
            using (ErrorDialog dlg = new ErrorDialog(errorMessage, internalInformation, contactAction))
                dlg.ShowDialog();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs the action but leaves the dialog open, so the user can still copy the log or press
        /// OK afterwards.
        /// </summary>
        private void buttonContact_Click(object sender, EventArgs e)
        {
            if (_action != null)
                _action.Execute();
        }

        private void buttonCopyErrorMessage_Click(object sender, EventArgs e)
        {
            // Clipboard.SetText throws on an empty string, so an empty log skips both the copy and
            // the confirmation box.
            if (textBoxLog.Text.Length == 0)
                return;
            Clipboard.SetText(textBoxLog.Text);
            MessageBox.Show(Resource.ErrorDialog_Copy_Header, Resource.ErrorDialog_Copy, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

        }


        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label labelError1;
        private System.Windows.Forms.Label labelErrorHeader;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Receives internalInformation; its text at the moment of the click is what the copy
        /// button puts on the clipboard.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxLog;
        private GrowLabel growLabel1;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCopyErrorMessage;
        private System.Windows.Forms.Button buttonContact;
        #endregion 

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ErrorDialog));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelError1 = new System.Windows.Forms.Label();
            this.labelErrorHeader = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxLog = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCopyErrorMessage = new System.Windows.Forms.Button();
            this.buttonContact = new System.Windows.Forms.Button();
            this.growLabel1 = new LanleBex.GrowLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // labelError1
            // 
            resources.ApplyResources(this.labelError1, "labelError1");
            this.labelError1.Name = "labelError1";
            // 
            // labelErrorHeader
            // 
            resources.ApplyResources(this.labelErrorHeader, "labelErrorHeader");
            this.labelErrorHeader.Name = "labelErrorHeader";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // textBoxLog
            // 
            resources.ApplyResources(this.textBoxLog, "textBoxLog");
            this.textBoxLog.Name = "textBoxLog";
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCopyErrorMessage
            // 
            resources.ApplyResources(this.buttonCopyErrorMessage, "buttonCopyErrorMessage");
            this.buttonCopyErrorMessage.Name = "buttonCopyErrorMessage";
            this.buttonCopyErrorMessage.UseVisualStyleBackColor = true;
            this.buttonCopyErrorMessage.Click += new System.EventHandler(this.buttonCopyErrorMessage_Click);
            // 
            // buttonContact
            // 
            resources.ApplyResources(this.buttonContact, "buttonContact");
            this.buttonContact.Name = "buttonContact";
            this.buttonContact.UseVisualStyleBackColor = true;
            this.buttonContact.Click += new System.EventHandler(this.buttonContact_Click);
            // 
            // growLabel1
            // 
            resources.ApplyResources(this.growLabel1, "growLabel1");
            this.growLabel1.Name = "growLabel1";
            // 
            // ErrorDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonContact);
            this.Controls.Add(this.buttonCopyErrorMessage);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.growLabel1);
            this.Controls.Add(this.textBoxLog);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.labelErrorHeader);
            this.Controls.Add(this.labelError1);
            this.Controls.Add(this.pictureBox1);
            this.Name = "ErrorDialog";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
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
