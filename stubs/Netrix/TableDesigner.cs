// Stand-in for the table designer plug-in of the HTML editor GuruComponents.Netrix (not
// available): it tells when the caret enters or leaves a table and which cells a selection
// covers, moves between cells with Tab, and edits the table at the caret (rows, columns, merged
// and split cells, caption) in the editor's HTML text.
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using GuruComponents.Netrix.Events;
using GuruComponents.Netrix.WebEditing.Elements;

namespace GuruComponents.Netrix.TableDesigner
{
    public delegate void TableEventHandler(TableEventArgs e);

    public class TableEventArgs : EventArgs
    {
        public TableEventArgs(TableElement table)
        {
            Table = table;
        }

        public TableElement Table { get; private set; }
    }

    public delegate void TableCellSelectionEventHandler(TableCellSelectionEventArgs e);

    public class TableCellSelectionEventArgs : EventArgs
    {
        public TableCellSelectionEventArgs(IElement[] cells)
        {
            TableCellCollection = cells;
        }

        public IElement[] TableCellCollection { get; private set; }
    }

    public class TableDesignerProperties
    {
        public bool AdvancedParameters { get; set; }
        public bool WithCellSelection { get; set; }
        public bool StaticBehavior { get; set; }
        public bool Active { get; set; }
        public bool ProcessTABKey { get; set; }
    }

    public class TableDesignerCommands
    {
        private static readonly Guid _group = new Guid("3b8a7f6e-3c1d-4f5e-9d6a-2a7b1c0e4d10");

        public readonly CommandID InsertTableRow = new CommandID(_group, 1);
        public readonly CommandID InsertTableRowAfter = new CommandID(_group, 2);
        public readonly CommandID InsertTableColumn = new CommandID(_group, 3);
        public readonly CommandID InsertTableColumnAfter = new CommandID(_group, 4);
        public readonly CommandID DeleteTableRow = new CommandID(_group, 5);
        public readonly CommandID DeleteTableColumn = new CommandID(_group, 6);
        public readonly CommandID MergeCellsPreserveContent = new CommandID(_group, 7);
        public readonly CommandID MergeDown = new CommandID(_group, 8);
        public readonly CommandID MergeUp = new CommandID(_group, 9);
        public readonly CommandID MergeLeft = new CommandID(_group, 10);
        public readonly CommandID MergeRight = new CommandID(_group, 11);
        public readonly CommandID SplitHorizontal = new CommandID(_group, 12);
        public readonly CommandID SplitVertical = new CommandID(_group, 13);
        public readonly CommandID AddCaption = new CommandID(_group, 14);
        public readonly CommandID RemoveCaption = new CommandID(_group, 15);
    }

    public class TableDesigner
    {
        private class EditorState
        {
            public TableDesignerProperties Properties;
            public bool InTable;
            public int[] SelectedCells = new int[0];
        }

        private readonly Dictionary<HtmlEditor, EditorState> _editors = new Dictionary<HtmlEditor, EditorState>();

        public TableDesigner()
        {
            Commands = new TableDesignerCommands();
        }

        public TableDesignerCommands Commands { get; private set; }

        public event TableEventHandler TableBecomesActive;
        public event TableEventHandler TableBecomesInactive;
        public event TableCellSelectionEventHandler TableCellSelection;
        public event TableCellSelectionEventHandler TableCellSelectionRemoved;
        public event ShowContextMenuEventHandler ShowContextMenu;

        /// <summary>
        /// Attaches the designer to an editor and registers its commands there.
        /// </summary>
        public void SetTableDesigner(IHtmlEditor editor, TableDesignerProperties properties)
        {
            var htmlEditor = (HtmlEditor)editor;
            if (!_editors.ContainsKey(htmlEditor))
            {
                htmlEditor.CaretMoved += (s, e) => Update(htmlEditor);
                htmlEditor.EditorKeyDown += (s, e) => KeyDown(htmlEditor, e);
                htmlEditor.ContextMenuRequested += (s, e) =>
                {
                    if (IsActive(htmlEditor) && IsInTable(htmlEditor))
                    {
                        ShowContextMenu?.Invoke(this, e);
                    }
                };
            }
            _editors[htmlEditor] = new EditorState { Properties = properties };

            htmlEditor.RegisterCommand(Commands.InsertTableRow, () => Edit(htmlEditor, t => t.InsertRow(false)));
            htmlEditor.RegisterCommand(Commands.InsertTableRowAfter, () => Edit(htmlEditor, t => t.InsertRow(true)));
            htmlEditor.RegisterCommand(Commands.InsertTableColumn, () => Edit(htmlEditor, t => t.InsertColumn(false)));
            htmlEditor.RegisterCommand(Commands.InsertTableColumnAfter, () => Edit(htmlEditor, t => t.InsertColumn(true)));
            htmlEditor.RegisterCommand(Commands.DeleteTableRow, () => Edit(htmlEditor, t => t.DeleteRow()));
            htmlEditor.RegisterCommand(Commands.DeleteTableColumn, () => Edit(htmlEditor, t => t.DeleteColumn()));
            htmlEditor.RegisterCommand(Commands.MergeCellsPreserveContent, () => Edit(htmlEditor, t => t.MergeSelected(_editors[htmlEditor].SelectedCells)));
            htmlEditor.RegisterCommand(Commands.MergeDown, () => Edit(htmlEditor, t => t.MergeDown()));
            htmlEditor.RegisterCommand(Commands.MergeUp, () => Edit(htmlEditor, t => t.MergeUp()));
            htmlEditor.RegisterCommand(Commands.MergeLeft, () => Edit(htmlEditor, t => t.MergeLeft()));
            htmlEditor.RegisterCommand(Commands.MergeRight, () => Edit(htmlEditor, t => t.MergeRight()));
            htmlEditor.RegisterCommand(Commands.SplitHorizontal, () => Edit(htmlEditor, t => t.SplitHorizontal()));
            htmlEditor.RegisterCommand(Commands.SplitVertical, () => Edit(htmlEditor, t => t.SplitVertical()));
            htmlEditor.RegisterCommand(Commands.AddCaption, () => Edit(htmlEditor, t => t.AddCaption()));
            htmlEditor.RegisterCommand(Commands.RemoveCaption, () => Edit(htmlEditor, t => t.RemoveCaption()));
        }

        public TableDesignerProperties GetTableDesigner(IHtmlEditor editor)
        {
            return _editors[(HtmlEditor)editor].Properties;
        }

        public void SetActive(IHtmlEditor editor, bool active)
        {
            GetTableDesigner(editor).Active = active;
            Update((HtmlEditor)editor);
        }

        public bool IsInTable(IHtmlEditor editor)
        {
            var htmlEditor = (HtmlEditor)editor;
            return HtmlText.FindEnclosing(htmlEditor.Html, htmlEditor.SelectionStart, n => n == "table") != null;
        }

        /// <summary>
        /// Looks at the caret again, e.g. after a table was inserted.
        /// </summary>
        public void NotifyReadyStateCompleted(IHtmlEditor editor)
        {
            Update((HtmlEditor)editor);
        }

        private bool IsActive(HtmlEditor editor)
        {
            EditorState state;
            return _editors.TryGetValue(editor, out state) && state.Properties.Active;
        }

        private void Update(HtmlEditor editor)
        {
            EditorState state = _editors[editor];
            bool inTable = state.Properties.Active && IsInTable(editor);
            if (inTable != state.InTable)
            {
                state.InTable = inTable;
                if (inTable)
                {
                    var range = HtmlText.FindEnclosing(editor.Html, editor.SelectionStart, n => n == "table");
                    TableBecomesActive?.Invoke(new TableEventArgs((TableElement)Element.FromRange(editor, range)));
                }
                else
                {
                    TableBecomesInactive?.Invoke(new TableEventArgs(null));
                }
            }

            int[] cells = new int[0];
            if (inTable && state.Properties.WithCellSelection && editor.SelectionLength > 0)
            {
                TableText table = TableText.At(editor.Html, editor.SelectionStart);
                cells = table.CellsIn(editor.SelectionStart, editor.SelectionEnd);
                if (cells.Length < 2)
                {
                    cells = new int[0];
                }
            }
            if (cells.Length > 0)
            {
                state.SelectedCells = cells;
                TableText table = TableText.At(editor.Html, editor.SelectionStart);
                TableCellSelection?.Invoke(new TableCellSelectionEventArgs(cells.Select(c => (IElement)Element.FromRange(editor, table.Cells[c].Range)).ToArray()));
            }
            else if (state.SelectedCells.Length > 0)
            {
                state.SelectedCells = new int[0];
                TableCellSelectionRemoved?.Invoke(new TableCellSelectionEventArgs(new IElement[0]));
            }
        }

        /// <summary>
        /// With ProcessTABKey, Tab goes to the next cell and Shift+Tab to the previous one.
        /// </summary>
        private void KeyDown(HtmlEditor editor, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Tab || !IsActive(editor) || !_editors[editor].Properties.ProcessTABKey || !IsInTable(editor))
            {
                return;
            }
            TableText table = TableText.At(editor.Html, editor.SelectionStart);
            int current = table.CellIndexAt(editor.SelectionStart);
            int next = current + (e.Shift ? -1 : 1);
            if (current >= 0 && next >= 0 && next < table.Cells.Count)
            {
                ElementRange cell = table.Cells[next].Range;
                editor.Select(cell.StartTagEnd, cell.EndTagStart - cell.StartTagEnd);
            }
            e.Handled = true;
            e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Runs an edit on the table at the caret and writes the table back as one step.
        /// </summary>
        private void Edit(HtmlEditor editor, Action<TableText> edit)
        {
            if (!IsInTable(editor))
            {
                throw new InvalidOperationException("The caret is not in a table.");
            }
            TableText table = TableText.At(editor.Html, editor.SelectionStart);
            edit(table);
            int caret = table.Map(table.CaretAnchor ?? editor.SelectionStart);
            editor.ReplaceRange(table.Start, table.Length, table.GetHtml());
            editor.Select(caret, 0);
            Update(editor);
        }
    }

    /// <summary>
    /// The table around a position of the HTML text: its rows and cells (not those of tables
    /// inside it), with the grid column each cell starts in. Edits are collected and written
    /// into the table's text at once.
    /// </summary>
    internal class TableText
    {
        internal class Cell
        {
            public ElementRange Range;
            public int Row;
            public int Column;
            public int ColSpan;
            public int RowSpan;
        }

        internal class Row
        {
            public int Start;
            public int End;
            public List<Cell> Cells = new List<Cell>();
        }

        private const string EMPTY_CELL = "<td>&nbsp;</td>";

        private readonly string _html;
        private readonly int _caret;
        private readonly List<Tuple<int, int, string>> _edits = new List<Tuple<int, int, string>>();

        public int Start;
        public int Length;
        public int StartTagEnd;
        public ElementRange Caption;
        public List<Row> Rows = new List<Row>();
        public List<Cell> Cells = new List<Cell>();

        private TableText(string html, int caret)
        {
            _html = html;
            _caret = caret;
        }

        public static TableText At(string html, int pos)
        {
            ElementRange range = HtmlText.FindEnclosing(html, pos, n => n == "table");
            var table = new TableText(html, pos) { Start = range.Start, Length = range.End - range.Start, StartTagEnd = range.StartTagEnd };

            int depth = 0;
            Row row = null;
            for (Match m = HtmlText.Tag.Match(html, range.StartTagEnd); m.Success && m.Index < range.EndTagStart; m = m.NextMatch())
            {
                if (HtmlText.IsComment(m))
                {
                    continue;
                }
                string name = m.Groups[2].Value.ToLowerInvariant();
                if (name == "table")
                {
                    depth += HtmlText.IsEndTag(m) ? -1 : 1;
                    continue;
                }
                if (depth > 0 || HtmlText.IsEndTag(m))
                {
                    if (depth == 0 && name == "tr" && row != null)
                    {
                        row.End = m.Index + m.Length;
                    }
                    continue;
                }
                if (name == "caption")
                {
                    table.Caption = HtmlText.GetRange(html, m);
                }
                else if (name == "tr")
                {
                    ElementRange r = HtmlText.GetRange(html, m);
                    row = new Row { Start = r.Start, End = r.End };
                    table.Rows.Add(row);
                }
                else if ((name == "td" || name == "th") && row != null)
                {
                    ElementRange r = HtmlText.GetRange(html, m);
                    var attributes = HtmlText.ParseAttributes(r.Attributes);
                    var cell = new Cell { Range = r, Row = table.Rows.Count - 1, ColSpan = Span(attributes, "colspan"), RowSpan = Span(attributes, "rowspan") };
                    row.Cells.Add(cell);
                    table.Cells.Add(cell);
                }
            }
            table.PlaceCells();
            return table;
        }

        private static int Span(List<KeyValuePair<string, string>> attributes, string name)
        {
            int span;
            string value = attributes.Where(a => a.Key == name).Select(a => a.Value).FirstOrDefault();
            return int.TryParse(value, out span) && span > 0 ? span : 1;
        }

        /// <summary>
        /// Gives each cell the grid column it starts in, skipping places that cells from rows
        /// above span into.
        /// </summary>
        private void PlaceCells()
        {
            var taken = new HashSet<Tuple<int, int>>();
            for (int r = 0; r < Rows.Count; r++)
            {
                int column = 0;
                foreach (Cell cell in Rows[r].Cells)
                {
                    while (taken.Contains(Tuple.Create(r, column)))
                    {
                        column++;
                    }
                    cell.Column = column;
                    for (int i = 0; i < cell.RowSpan; i++)
                    {
                        for (int j = 0; j < cell.ColSpan; j++)
                        {
                            taken.Add(Tuple.Create(r + i, column + j));
                        }
                    }
                    column += cell.ColSpan;
                }
            }
        }

        public int CellIndexAt(int pos)
        {
            return Cells.FindIndex(c => c.Range.StartTagEnd <= pos && pos <= c.Range.EndTagStart);
        }

        public int[] CellsIn(int start, int end)
        {
            return Enumerable.Range(0, Cells.Count).Where(i => Cells[i].Range.Start < end && Cells[i].Range.End > start).ToArray();
        }

        private Cell Current
        {
            get
            {
                int i = CellIndexAt(_caret);
                if (i < 0)
                {
                    throw new InvalidOperationException("The caret is not in a cell.");
                }
                return Cells[i];
            }
        }

        private int Width
        {
            get { return Cells.Count == 0 ? 0 : Cells.Max(c => c.Column + c.ColSpan); }
        }

        private bool Covers(Cell cell, int row, int column)
        {
            return cell.Row <= row && row < cell.Row + cell.RowSpan && cell.Column <= column && column < cell.Column + cell.ColSpan;
        }

        private void Replace(int start, int end, string text)
        {
            _edits.Add(Tuple.Create(start, end, text));
        }

        private string Content(Cell cell)
        {
            return _html.Substring(cell.Range.StartTagEnd, cell.Range.EndTagStart - cell.Range.StartTagEnd);
        }

        /// <summary>
        /// Writes the cell's start tag anew with other spans and adds text at the end of its
        /// content; the content itself stays, and so does a caret in it.
        /// </summary>
        private void Rewrite(Cell cell, int colSpan, int rowSpan, string appended = "")
        {
            var attributes = HtmlText.ParseAttributes(cell.Range.Attributes).Where(a => a.Key != "colspan" && a.Key != "rowspan").ToList();
            if (colSpan > 1) attributes.Add(new KeyValuePair<string, string>("colspan", colSpan.ToString()));
            if (rowSpan > 1) attributes.Add(new KeyValuePair<string, string>("rowspan", rowSpan.ToString()));
            Replace(cell.Range.Start, cell.Range.StartTagEnd, HtmlText.BuildStartTag(cell.Range.Name, attributes));
            if (appended != "")
            {
                Replace(cell.Range.EndTagStart, cell.Range.EndTagStart, appended);
            }
        }

        /// <summary>
        /// Where the caret goes when its cell is merged into another: the end of the merged
        /// content.
        /// </summary>
        public int? CaretAnchor;

        private static string NewCell(int colSpan, int rowSpan)
        {
            return "<td" + (colSpan > 1 ? " colspan=\"" + colSpan + "\"" : "") + (rowSpan > 1 ? " rowspan=\"" + rowSpan + "\"" : "") + ">&nbsp;</td>";
        }

        public string GetHtml()
        {
            string table = _html.Substring(Start, Length);
            foreach (var edit in _edits.OrderByDescending(e => e.Item1).ThenByDescending(e => e.Item2 - e.Item1))
            {
                table = table.Substring(0, edit.Item1 - Start) + edit.Item3 + table.Substring(edit.Item2 - Start);
            }
            return table;
        }

        /// <summary>
        /// Where a position of the text comes to stand after the edits; one inside an edited
        /// piece stays at the same offset in the new piece as far as it reaches.
        /// </summary>
        public int Map(int pos)
        {
            var inside = _edits.FirstOrDefault(e => e.Item1 <= pos && pos < e.Item2);
            int anchor = inside != null ? inside.Item1 : pos;
            int shift = _edits.Where(e => e != inside && e.Item2 <= anchor).Sum(e => e.Item3.Length - (e.Item2 - e.Item1));
            return inside != null ? anchor + shift + Math.Min(pos - inside.Item1, inside.Item3.Length) : pos + shift;
        }

        public void InsertRow(bool after)
        {
            Row row = Rows[Current.Row];
            string cells = string.Concat(Enumerable.Repeat(EMPTY_CELL, Width));
            int pos = after ? row.End : row.Start;
            Replace(pos, pos, after ? "\r\n<tr>" + cells + "</tr>" : "<tr>" + cells + "</tr>\r\n");
        }

        public void DeleteRow()
        {
            Row row = Rows[Current.Row];
            if (Rows.Count == 1)
            {
                Replace(Start, Start + Length, "");
                return;
            }
            Replace(row.Start, row.End, "");
        }

        /// <summary>
        /// A new column before or after the current cell's; a cell spanning over that place grows
        /// instead.
        /// </summary>
        public void InsertColumn(bool after)
        {
            Cell current = Current;
            int column = after ? current.Column + current.ColSpan - 1 : current.Column;
            var grown = new HashSet<Cell>();
            for (int r = 0; r < Rows.Count; r++)
            {
                Cell cell = Cells.FirstOrDefault(c => Covers(c, r, column));
                if (cell == null)
                {
                    Replace(Rows[r].End - "</tr>".Length, Rows[r].End - "</tr>".Length, EMPTY_CELL);
                }
                else if (cell.Row == r && (after ? cell.Column + cell.ColSpan - 1 == column : cell.Column == column))
                {
                    int pos = after ? cell.Range.End : cell.Range.Start;
                    Replace(pos, pos, NewCell(1, cell.RowSpan));
                }
                else if (grown.Add(cell))
                {
                    Rewrite(cell, cell.ColSpan + 1, cell.RowSpan);
                }
            }
        }

        public void DeleteColumn()
        {
            int column = Current.Column;
            foreach (Cell cell in Cells.Where(c => c.Column <= column && column < c.Column + c.ColSpan))
            {
                if (cell.ColSpan > 1)
                {
                    Rewrite(cell, cell.ColSpan - 1, cell.RowSpan);
                }
                else
                {
                    Replace(cell.Range.Start, cell.Range.End, "");
                }
            }
        }

        private void Merge(Cell first, Cell second, int colSpan, int rowSpan)
        {
            Rewrite(first, colSpan, rowSpan, " " + Content(second));
            Replace(second.Range.Start, second.Range.End, "");
            CaretAnchor = first.Range.EndTagStart;
        }

        public void MergeRight()
        {
            Cell current = Current;
            Cell right = Cells.FirstOrDefault(c => c.Row == current.Row && c.Column == current.Column + current.ColSpan && c.RowSpan == current.RowSpan);
            if (right == null)
            {
                throw new InvalidOperationException("No cell of the same height on the right.");
            }
            Merge(current, right, current.ColSpan + right.ColSpan, current.RowSpan);
        }

        public void MergeLeft()
        {
            Cell current = Current;
            Cell left = Cells.FirstOrDefault(c => c.Row == current.Row && c.Column + c.ColSpan == current.Column && c.RowSpan == current.RowSpan);
            if (left == null)
            {
                throw new InvalidOperationException("No cell of the same height on the left.");
            }
            Merge(left, current, left.ColSpan + current.ColSpan, current.RowSpan);
        }

        public void MergeDown()
        {
            Cell current = Current;
            Cell below = Cells.FirstOrDefault(c => c.Row == current.Row + current.RowSpan && c.Column == current.Column && c.ColSpan == current.ColSpan);
            if (below == null)
            {
                throw new InvalidOperationException("No cell of the same width below.");
            }
            Merge(current, below, current.ColSpan, current.RowSpan + below.RowSpan);
        }

        public void MergeUp()
        {
            Cell current = Current;
            Cell above = Cells.FirstOrDefault(c => c.Row + c.RowSpan == current.Row && c.Column == current.Column && c.ColSpan == current.ColSpan);
            if (above == null)
            {
                throw new InvalidOperationException("No cell of the same width above.");
            }
            Merge(above, current, current.ColSpan, above.RowSpan + current.RowSpan);
        }

        /// <summary>
        /// Merges the selected cells when they lie side by side in one row.
        /// </summary>
        public void MergeSelected(int[] selected)
        {
            var cells = selected.Where(i => i < Cells.Count).Select(i => Cells[i]).OrderBy(c => c.Column).ToList();
            bool oneRow = cells.Count > 1 && cells.All(c => c.Row == cells[0].Row && c.RowSpan == cells[0].RowSpan);
            for (int i = 1; oneRow && i < cells.Count; i++)
            {
                oneRow = cells[i].Column == cells[i - 1].Column + cells[i - 1].ColSpan;
            }
            if (!oneRow)
            {
                throw new InvalidOperationException("Only cells side by side in one row can be merged.");
            }
            Rewrite(cells[0], cells.Sum(c => c.ColSpan), cells[0].RowSpan, string.Concat(cells.Skip(1).Select(c => " " + Content(c))));
            CaretAnchor = cells[0].Range.EndTagStart;
            foreach (Cell cell in cells.Skip(1))
            {
                Replace(cell.Range.Start, cell.Range.End, "");
            }
        }

        /// <summary>
        /// Splits the current cell into two side by side; a cell one column wide makes the other
        /// cells of its column span one more.
        /// </summary>
        public void SplitVertical()
        {
            Cell current = Current;
            if (current.ColSpan > 1)
            {
                Rewrite(current, current.ColSpan - 1, current.RowSpan);
            }
            else
            {
                foreach (Cell cell in Cells.Where(c => c != current && c.Column <= current.Column && current.Column < c.Column + c.ColSpan))
                {
                    Rewrite(cell, cell.ColSpan + 1, cell.RowSpan);
                }
            }
            Replace(current.Range.End, current.Range.End, NewCell(1, current.RowSpan));
        }

        /// <summary>
        /// Splits the current cell into two one above the other; a cell one row high gets a new
        /// row below it, and the other cells of its row span one more.
        /// </summary>
        public void SplitHorizontal()
        {
            Cell current = Current;
            if (current.RowSpan > 1)
            {
                int row = current.Row + current.RowSpan - 1;
                Rewrite(current, current.ColSpan, current.RowSpan - 1);
                Cell next = Rows[row].Cells.FirstOrDefault(c => c.Column > current.Column);
                int pos = next != null ? next.Range.Start : Rows[row].End - "</tr>".Length;
                Replace(pos, pos, NewCell(current.ColSpan, 1));
                return;
            }
            foreach (Cell cell in Cells.Where(c => c != current && c.Row <= current.Row && current.Row < c.Row + c.RowSpan))
            {
                Rewrite(cell, cell.ColSpan, cell.RowSpan + 1);
            }
            Row currentRow = Rows[current.Row];
            Replace(currentRow.End, currentRow.End, "\r\n<tr>" + NewCell(current.ColSpan, 1) + "</tr>");
        }

        public void AddCaption()
        {
            if (Caption == null)
            {
                Replace(StartTagEnd, StartTagEnd, "<caption>&nbsp;</caption>");
            }
        }

        public void RemoveCaption()
        {
            if (Caption != null)
            {
                Replace(Caption.Start, Caption.End, "");
            }
        }
    }
}
