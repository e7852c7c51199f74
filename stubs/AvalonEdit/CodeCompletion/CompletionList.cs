// Stand-in for AvalonEdit's CompletionList: the entries and the list box that shows those that
// start with the typed text.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;

namespace ICSharpCode.AvalonEdit.CodeCompletion
{
    public class CompletionList : ContentControl
    {
        private string _filter = "";

        public CompletionList()
        {
            ListBox = new ListBox { DisplayMemberPath = "Content" };
            Content = ListBox;
            var data = new ObservableCollection<ICompletionData>();
            data.CollectionChanged += (s, e) => ApplyFilter(_filter);
            CompletionData = data;
        }

        public IList<ICompletionData> CompletionData { get; }

        public ListBox ListBox { get; }

        /// <summary>
        /// Shown in place of the list when no entry matches; null shows nothing.
        /// </summary>
        public ControlTemplate EmptyTemplate { get; set; }

        public ICompletionData SelectedItem
        {
            get { return ListBox.SelectedItem as ICompletionData; }
        }

        internal void ApplyFilter(string filter)
        {
            _filter = filter ?? "";
            List<ICompletionData> matches = CompletionData
                .Where(d => d.Text.StartsWith(_filter, StringComparison.OrdinalIgnoreCase))
                .ToList();
            ListBox.ItemsSource = matches;
            if (matches.Count > 0)
            {
                ListBox.SelectedIndex = 0;
            }
            if (EmptyTemplate != null)
            {
                Template = matches.Count == 0 ? EmptyTemplate : null;
            }
        }

        internal void MoveSelection(int step)
        {
            int count = ListBox.Items.Count;
            if (count == 0)
            {
                return;
            }
            int index = Math.Max(0, Math.Min(count - 1, ListBox.SelectedIndex + step));
            ListBox.SelectedIndex = index;
            ListBox.ScrollIntoView(ListBox.SelectedItem);
        }
    }
}
