/*
 * Lists the placeholders held by a PlaceholderLogic and lets the user add, edit and delete them.
 * Each handler changes _logic.PlaceHolders, or the Content of one entry, and then calls
 * RefreshPlaceholders, which rebuilds the list view from that collection and stores each data
 * object in its item's Tag so later handlers can get it back. Selecting an item shows its
 * Description in the read-only box. The edits reach the model only when DlgToModel calls
 * UpdateModel.
 */
using System;
using System.Windows.Forms;
using DALogic;
using InformationManagerLogic;
using InformationManagerLogic.DesignConfigLogic;
using InformationManagerLogic.Model.Template;
using InformationManagerWin.Dialogs;

namespace InformationManagerWin.controls {
    public partial class PlaceholderComponent : UserControl {
        public PlaceholderComponent()
        {
            this.InitializeComponent();
            // Outside design mode only; in the designer _logic stays null and the list stays
            // empty.
            if (!GlobalFunctions.IsDesignMode())
            {
                _logic = new PlaceholderLogic();
                RefreshPlaceholders();
            }
        }

        private PlaceholderLogic _logic;

        /// <summary>
        /// Works on the first selected item only, since MultiSelect is off; with nothing selected
        /// it does nothing. The new content is written into the item's Tag object, and then the
        /// list is rebuilt.
        /// </summary>
        private void placeHolderEdit_Click(object sender, EventArgs e)
        {
            if (listViewPlaceHolders.SelectedItems.Count > 0)
            {
                PlaceholderData phData = (PlaceholderData)listViewPlaceHolders.SelectedItems[0].Tag;
                InputDialog dlg = new InputDialog(AppResources.PlaceholderComponent_EditPlaceholder, AppResources.PlaceholderComponent_EditPlaceholder, phData.Content, null);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    phData.Content = dlg.Result;
                    RefreshPlaceholders();
                }
            }
        }

        /// <summary>
        /// Adds a placeholder that the user describes in PlaceholderDialog; its ID, which
        /// the template names in an HTML comment, is its name.
        /// </summary>
        private void placeHolderNew_Click(object sender, EventArgs e)
        {
            PlaceholderData phData = new PlaceholderData();
            using (PlaceholderDialog dlg = new PlaceholderDialog(phData))
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    phData.ID = phData.Name;
                    _logic.PlaceHolders.Add(phData);
                    RefreshPlaceholders();
                }
            }
        }

        /// <summary>
        /// Clears the list and rebuilds it in collection order: the first column shows
        /// GetFullIDString, then Name and Content.
        /// </summary>
        private void RefreshPlaceholders()
        {
            listViewPlaceHolders.Items.Clear();
            foreach (PlaceholderData phData in _logic.PlaceHolders)
            {
                ListViewItem lvi = new ListViewItem();
                lvi.Text = phData.GetFullIDString();
                lvi.SubItems.Add(phData.Name);
                lvi.SubItems.Add(phData.Content);
                lvi.Tag = phData;
                listViewPlaceHolders.Items.Add(lvi);
            }
        }

        private void placeholderDelete_Click(object sender, EventArgs e)
        {
            if (listViewPlaceHolders.SelectedItems.Count > 0)
            {
                // Asks for Yes/No confirmation before anything is removed.
                if (MessageBox.Show(AppResources.PlaceholderComponent_DeletePlaceholder, AppResources.Question, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    PlaceholderData phData = (PlaceholderData)listViewPlaceHolders.SelectedItems[0].Tag;
                    // Removed from the edited list; DlgToModel hands the list to the design.
                    _logic.PlaceHolders.Remove(phData);
                    RefreshPlaceholders();
                }
            }
        }

        /// <summary>
        /// With no selection, for example after RefreshPlaceholders clears the list, the
        /// description box is emptied.
        /// </summary>
        private void listViewPlaceHolders_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewPlaceHolders.SelectedItems.Count > 0)
            {
                PlaceholderData phData = (PlaceholderData)listViewPlaceHolders.SelectedItems[0].Tag;
                textBoxPlaceholderDesc.Text = phData.Description;
            }
            else
                textBoxPlaceholderDesc.Text = "";
        }

        private void listViewPlaceHolders_DoubleClick(object sender, EventArgs e)
        {
            // Reuses the edit handler; it ignores sender and e, so passing nulls is harmless.
            placeHolderEdit_Click(null,null);
        }

        /// <summary>
        /// The handlers above only touch _logic's list; this is the step that calls UpdateModel on
        /// it.
        /// </summary>
        internal void DlgToModel()
        {
            _logic.UpdateModel();
        }
    }
}
