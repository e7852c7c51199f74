/*
 * User control for entering a file path, either typed or picked through a file dialog, that shows
 * whether the file exists. Every change to the text box raises TextChanged and reruns
 * CheckFilePath, whether the change is typed, set through FileName or filled in by the browse
 * button. CheckFilePath toggles the OK and fail pictures and the link label, and the refresh timer
 * reruns the same check. The link label appears whenever the file is missing, or always if
 * AlwaysShowLinkLabel is set. Clicking the label opens Link through Process.Start.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;



namespace LanleBex.FileControls
{
    public class FilePathControl : UserControl
    {
        [Category("File Control"), Description("Sets the link labels message")]
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        public string LinkLabelMessage
        {
            get { return linkMessageLabel.Text; }
            set { linkMessageLabel.Text = value; }
        }

        [Category("File Control"), Description("Filter for file dialog")]
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        public string Filter
        {
            get { return openFileDialog.Filter; }
            set { openFileDialog.Filter = value; }
        }

        /// <summary>
        /// Read only inside CheckFilePath, so changing it takes effect at the next check, not
        /// immediately.
        /// </summary>
        private bool _alwaysShowLinkLabel = false;
        [Category("File Control"), Description("The link label is always visible (standard only when file not found)")]
        public bool AlwaysShowLinkLabel
        { 
            get { return _alwaysShowLinkLabel; }
            set { _alwaysShowLinkLabel = value; }
        }

        private string _link = "";
        [Category("File Control"), Description("The link for the link label")]
        public string Link
        {
            get { return _link;  }
            set { _link = value;  }
        }



        
        string _file = "";
        public string FileName
        {
            // The getter refreshes _file from the text box first, so it returns what the user
            // typed rather than the last value set.
            get { _file = edtPath.Text;  return _file; }
            set 
            {
                _file = value;
                edtPath.Text = _file; 
            }
        }
       
        public FilePathControl()
        {
            InitializeComponent();
            // Sets the initial picture and label state for the starting text, since TextChanged
            // may not fire for it.
            CheckFilePath();
          
      
        }





        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void edtPath_TextChanged(object sender, EventArgs e)
        {
           CheckFilePath(); 
        }

        private void CheckFilePath()
        {
            if (IsFileValid())
            {
                pictureBoxOK.Visible   = true;
                pictureBoxFAIL.Visible = false;
                linkMessageLabel.Visible = _alwaysShowLinkLabel;
            }
            else
            {
                pictureBoxOK.Visible = false;
                pictureBoxFAIL.Visible = true;
                linkMessageLabel.Visible = true;
            }

           
        }

        public bool IsFileValid()
        {
            // File.Exists gives false for an empty or malformed path, a directory, or a file that
            // cannot be accessed, so all of these show as failures.
            return File.Exists(edtPath.Text);
        }

        private void linkMessageLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
           
            // A null or empty link does nothing; any error starting the target is swallowed, so a
            // bad link leaves the control unchanged.
            if ( _link != null && _link != "")
            {
                try
                {
                    Process.Start(_link);
                }
                catch
                {
                }
            }
        }

        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            // The file may appear or vanish without the text changing, so the path is checked
            // again on every tick while the timer runs.
            CheckFilePath();
        }

        private void buttonSearch_Click(object sender, EventArgs e)
        {
      
            // Cancelling the file dialog leaves the path as it was; accepting it writes the text
            // box, whose TextChanged reruns the check.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                edtPath.Text = openFileDialog.FileName;
            }
        }


        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FilePathControl));
            labelPath = new Label();
            edtPath = new TextBox();
            pictureBoxOK = new PictureBox();
            buttonSearch = new Button();
            pictureBoxFAIL = new PictureBox();
            openFileDialog = new OpenFileDialog();
            linkMessageLabel = new LinkLabel();
            timerRefresh = new System.Windows.Forms.Timer(components);
            ((System.ComponentModel.ISupportInitialize)(pictureBoxOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxFAIL)).BeginInit();
            SuspendLayout();
            // 
            // labelPath
            // 
            resources.ApplyResources(labelPath, "labelPath");
            labelPath.Name = "labelPath";
            labelPath.Click += new System.EventHandler(label1_Click);
            // 
            // edtPath
            // 
            resources.ApplyResources(edtPath, "edtPath");
            edtPath.Name = "edtPath";
            edtPath.TextChanged += new System.EventHandler(edtPath_TextChanged);
            // 
            // pictureBoxOK
            // 
            resources.ApplyResources(pictureBoxOK, "pictureBoxOK");
            pictureBoxOK.Name = "pictureBoxOK";
            pictureBoxOK.TabStop = false;
            // 
            // buttonSearch
            // 
            resources.ApplyResources(buttonSearch, "buttonSearch");
            buttonSearch.Name = "buttonSearch";
            buttonSearch.UseVisualStyleBackColor = true;
            buttonSearch.Click += new System.EventHandler(buttonSearch_Click);
            // 
            // pictureBoxFAIL
            // 
            resources.ApplyResources(pictureBoxFAIL, "pictureBoxFAIL");
            pictureBoxFAIL.Name = "pictureBoxFAIL";
            pictureBoxFAIL.TabStop = false;
            // 
            // openFileDialog
            // 
            resources.ApplyResources(openFileDialog, "openFileDialog");
            // 
            // linkMessageLabel
            // 
            resources.ApplyResources(linkMessageLabel, "linkMessageLabel");
            linkMessageLabel.Name = "linkMessageLabel";
            linkMessageLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(linkMessageLabel_LinkClicked);
            // 
            // timerRefresh
            // 
            timerRefresh.Interval = 1000;
            timerRefresh.Tick += new System.EventHandler(timerRefresh_Tick);
            // 
            // FilePathControl
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(linkMessageLabel);
            Controls.Add(pictureBoxFAIL);
            Controls.Add(buttonSearch);
            Controls.Add(pictureBoxOK);
            Controls.Add(edtPath);
            Controls.Add(labelPath);
            Name = "FilePathControl";
            ((System.ComponentModel.ISupportInitialize)(pictureBoxOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxFAIL)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion 

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;


        private System.Windows.Forms.PictureBox pictureBoxOK;
        public System.Windows.Forms.Button buttonSearch;
        public System.Windows.Forms.PictureBox pictureBoxFAIL;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.LinkLabel linkMessageLabel;
        private Label labelPath;
        private TextBox edtPath;
        /// <summary>
        /// Its 1000 ms interval means one existence check per second while it is enabled.
        /// </summary>
        public System.Windows.Forms.Timer timerRefresh;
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
