/*
 * Lets the user pick English or German by clicking one of two pictures; the click stores a
 * language code and closes the form. The caller reads SelectedLang afterwards, since the clicks
 * set no DialogResult.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LanleBex.Dialogs
{
    public class LanguageSelectionDlg : Form
    {
        /// <summary>
        /// Starts as en, so closing the window without clicking a picture returns en, or whatever a
        /// caller set through SelectedLang beforehand.
        /// </summary>
        string _selectedLang = "en";

        public LanguageSelectionDlg()
        {
            InitializeComponent();
        }

        public string SelectedLang
        {
            get{ return _selectedLang; }
            set{ _selectedLang = value; }
        }

     

        /// <summary>
        /// Each picture handler writes its code before Close, so SelectedLang already holds it when
        /// ShowDialog returns.
        /// </summary>
        private void pictureGerman_Click(object sender, EventArgs e)
        {
            _selectedLang = "de";
            this.Close();
        }

        private void pictureEnglish_Click(object sender, EventArgs e)
        {
            _selectedLang = "en";
            this.Close();
        }

       #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LanguageSelectionDlg));
            this.pictureGerman = new System.Windows.Forms.PictureBox();
            this.pictureEnglish = new System.Windows.Forms.PictureBox();
            this.labelEnglish = new System.Windows.Forms.Label();
            this.labelGerman = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureGerman)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEnglish)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureGerman
            // 
            this.pictureGerman.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureGerman.Image = ((System.Drawing.Image)(resources.GetObject("pictureGerman.Image")));
            this.pictureGerman.Location = new System.Drawing.Point(177, 12);
            this.pictureGerman.Name = "pictureGerman";
            this.pictureGerman.Size = new System.Drawing.Size(141, 98);
            this.pictureGerman.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureGerman.TabIndex = 0;
            this.pictureGerman.TabStop = false;
            this.pictureGerman.Click += new System.EventHandler(this.pictureGerman_Click);
            // 
            // pictureEnglish
            // 
            this.pictureEnglish.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureEnglish.Image = ((System.Drawing.Image)(resources.GetObject("pictureEnglish.Image")));
            this.pictureEnglish.Location = new System.Drawing.Point(24, 12);
            this.pictureEnglish.Name = "pictureEnglish";
            this.pictureEnglish.Size = new System.Drawing.Size(127, 98);
            this.pictureEnglish.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureEnglish.TabIndex = 1;
            this.pictureEnglish.TabStop = false;
            this.pictureEnglish.Click += new System.EventHandler(this.pictureEnglish_Click);
            // 
            // labelEnglish
            // 
            this.labelEnglish.AutoSize = true;
            this.labelEnglish.Location = new System.Drawing.Point(67, 113);
            this.labelEnglish.Name = "labelEnglish";
            this.labelEnglish.Size = new System.Drawing.Size(41, 13);
            this.labelEnglish.TabIndex = 2;
            this.labelEnglish.Text = "English";
            // 
            // labelGerman
            // 
            this.labelGerman.AutoSize = true;
            this.labelGerman.Location = new System.Drawing.Point(226, 113);
            this.labelGerman.Name = "labelGerman";
            this.labelGerman.Size = new System.Drawing.Size(44, 13);
            this.labelGerman.TabIndex = 3;
            this.labelGerman.Text = "German";
            // 
            // LanguageSelectionDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(359, 144);
            this.Controls.Add(this.labelGerman);
            this.Controls.Add(this.labelEnglish);
            this.Controls.Add(this.pictureEnglish);
            this.Controls.Add(this.pictureGerman);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LanguageSelectionDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Language / Sprache auswählen";
            ((System.ComponentModel.ISupportInitialize)(this.pictureGerman)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEnglish)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        private System.Windows.Forms.PictureBox pictureGerman;
        private System.Windows.Forms.PictureBox pictureEnglish;
        private System.Windows.Forms.Label labelEnglish;
        private System.Windows.Forms.Label labelGerman;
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
