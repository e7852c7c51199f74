/*
 * Lets the user start a new project, load a project, or open one from the recently used list.
 * After an OK close, the choice is reported through SelectedAction and SelectedLRU. The list
 * mirrors RecentlyUsedProjects and is rebuilt after each removal. Every path that opens a list
 * entry goes through CloseDialog, which reads the current list selection.
 */
using System;
using System.Windows.Forms;
using InformationManagerLogic;
using System.Xml.Serialization;

namespace InformationManagerWin
{
    public partial class StartupDialog : Form
    {
        private string _selectedLRU = "";
        /// <summary>
        /// Stays NONE, the first enum value, unless a button or a list action closes the dialog.
        /// </summary>
        private Action _selectedAction;

        

        public enum Action { NONE, NEW_PROJECT, LOAD_PROJECT, LOAD_LRU };

        public StartupDialog()
        {
            InitializeComponent();
            RefreshLRUList();
            // The button is enabled only once an entry has been selected.
            buttonOpenLRU.Enabled = false;
        }

        private void RefreshLRUList()
        {
            listLRU.Items.Clear();
            foreach(string item in InformationManagerLogic.RecentlyUsedProjects.GetInstance().Items)
            {
                listLRU.Items.Add(item);
            }
        }

        public string SelectedLRU
        {
            get
            {
                return _selectedLRU;
            }
            set
            {
                _selectedLRU = value;
            }
        }

        public Action SelectedAction
        {
            get
            {
                return _selectedAction;
            }
            set
            {
                _selectedAction = value;
            }
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            CloseDialog(Action.NEW_PROJECT);
        }

        /// <summary>
        /// For LOAD_LRU a list item must be selected, since SelectedItem is null otherwise; each
        /// caller checks this first.
        /// </summary>
        private void CloseDialog(Action action)
        {
            DialogResult = DialogResult.OK;
            SelectedAction = action;
            if(action == Action.LOAD_LRU)
            {
                string item = listLRU.SelectedItem.ToString();
                _selectedLRU = item;
            }           
            Close();
        }

        private void buttonLoad_Click(object sender, EventArgs e)
        {
            CloseDialog(Action.LOAD_PROJECT);
        }

        private void buttonOpenLRU_Click(object sender, EventArgs e)
        {
            
            if(listLRU.SelectedIndices.Count > 0)
            {
                CloseDialog(Action.LOAD_LRU);
            }
            
        }

        private void elementEntfernenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listLRU.SelectedIndices.Count > 0)
            {
                string item = listLRU.SelectedItem.ToString();
                RecentlyUsedProjects.GetInstance().RemoveItem(item);
                // Rebuilding the list clears the selection, but the open button stays enabled, so
                // its click handler checks the selection again.
                RefreshLRUList();
            }
        }

        private void contextMenuLRU_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (listLRU.SelectedItems.Count == 0)
            {
                // Cancelling here stops the menu from opening when nothing is selected.
                e.Cancel = true;
            }
        }

        private void listLRU_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (listLRU.SelectedItems.Count == 1)
            {
                CloseDialog(Action.LOAD_LRU);
            }
        }

        private void listLRU_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This only enables the button; nothing here disables it again.
            if(listLRU.SelectedIndex != -1)
            {
                buttonOpenLRU.Enabled = true;
            }
        }

        private void listLRU_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && listLRU.SelectedIndex != -1)
            {
                CloseDialog(Action.LOAD_LRU);
            }
        }

        private void listLRU_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // A right click first selects the item under the cursor so the menu acts on that
                // item; clicking empty space gives -1 and clears the selection. The menu is shown
                // by hand at the cursor's screen position.
                listLRU.SelectedIndex = listLRU.IndexFromPoint(e.Location);
                if (listLRU.SelectedIndex != -1)
                {
                    contextMenuLRU.Show(Cursor.Position);
                }
            }
        }
    }
}
