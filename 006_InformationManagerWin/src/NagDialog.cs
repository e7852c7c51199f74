/*
 * Shows a countdown dialog that refuses to close until a timer has counted down, unless the user
 * registers with a name and key first. Each timer tick lowers _value, which drives both the
 * progress bar and the number shown on the continue button. FormClosing reads _value and
 * _registered to decide whether any close may go through. The buy button opens a product web page
 * that matches the chosen language.
 */
using System;
using System.Windows.Forms;

namespace InformationManagerWin
{
    public partial class NagDialog : Form
    {
        /// <summary>
        /// Tick counter for the countdown; it keeps falling below zero after the wait has ended.
        /// </summary>
        private int _value = 40;
        private bool _registered = false;

        public NagDialog()
        {
            InitializeComponent();
            // With _value at 40, the first tick sets the bar to 39, so the maximum must be 39 to
            // keep Value in range.
            progressBarWait.Maximum = _value - 1;
            buttonContinue.Text = AppResources.NagDialog_TestMore + " (" + (_value - 1) + ")";
        }

        private void timerNag_Tick(object sender, EventArgs e)
        {
            _value--;
            if (_value >= 0)
            {
                progressBarWait.Value = _value;
                // Integer division counts in blocks of ten ticks, rounded up: 39 gives 4, 10 gives
                // 2, and 9 gives 1.
                int remainingSeconds = (_value / 10) + 1;
                buttonContinue.Text = AppResources.NagDialog_TestMore + " (" + remainingSeconds + ")";
            }
            // At zero the countdown number is dropped and the button is enabled; later ticks make
            // _value negative and change nothing visible.
            if(_value == 0)
            {
                buttonContinue.Enabled = true;
                buttonContinue.Text = AppResources.NagDialog_TestMore;
            }
        }

        private void buttonContinue_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void buttonBuy_Click(object sender, EventArgs e)
        {
            // A language setting of "de" picks the German page; every other value gets the English
            // one.
            if(InformationManagerLogic.AppSettings.Lang == "de")
            {
                System.Diagnostics.Process.Start("https://ixnenex.de/produkt/caldera/");
            } else
            {
                System.Diagnostics.Process.Start(@"https://ixnenex.de/en/produkt/caldera/");
            }
            
        }

        private void label3_Click(object sender, EventArgs e)
        {

        }

        private void buttonRegister_Click(object sender, EventArgs e)
        {
            panelRegister.Visible = true;
            textBoxUser.Focus();
        }

        private void NagDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While ticks remain, this cancels every close, including the continue button and the
            // title bar; once _value reaches 0 or registration has succeeded, closing goes
            // through.
            if(_value > 0 && !_registered)
            {
                e.Cancel = true;
            }
        }

        private void buttonRegisterNow_Click(object sender, EventArgs e)
        {
            // Surrounding whitespace is trimmed so a pasted key with stray spaces is still checked
            // as typed.
            string user = textBoxUser.Text.Trim();
            string key = textBoxKey.Text.Trim();
            if(InformationManagerLogic.KeyLogic.GetInstance().Register(user, key))
            {
                MessageBox.Show(AppResources.NagDialog_RegistrationSuccessMsg, AppResources.NagDialog_RegistrationSuccessTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                MessageBox.Show(AppResources.NagDialog_RestartMsg, AppResources.NagDialog_RegistrationSuccessTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // This must be set before Close, or FormClosing would cancel the close while the
                // countdown is still running.
                _registered = true;
                Close();
            } else
            {
                MessageBox.Show(AppResources.NagDialog_WrongKey, AppResources.NagDialog_WrongKeyTitle, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
    }
}
