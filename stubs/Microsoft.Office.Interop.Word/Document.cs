// A plain stand-in for the Word host program's interop assembly, written from the export
// plug-in's calls (WordExportPlugin/src/Word.cs), not Word itself.
// A document is plain text plus tables anchored at positions in that text. Find, the selection
// and ranges work on the plain text only; tables are rendered into the text when saved:
// each row one line, cells separated by a tab, rows separated by "\n", nothing added before
// the first or after the last row (so a table with no rows or no columns renders as nothing).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    public class Document
    {
        internal readonly ApplicationClass App;
        internal string FullName;
        internal string Text;                 // the plain text, without the tables' contents
        internal int SelStart, SelEnd;        // this document's selection, in Text
        internal readonly List<Table> TableList = new List<Table>();

        internal Document(ApplicationClass app, string fullName, string text)
        {
            App = app;
            FullName = fullName;
            Text = text;
            Tables = new Tables(this);
            Bookmarks = new Bookmarks(this);
        }

        public Tables Tables { get; }

        public Bookmarks Bookmarks { get; }

        /// <summary>Writes the text with its tables rendered, as UTF-8, to FileName (missing:
        /// the file the document came from). Other arguments are ignored.</summary>
        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments,
            ref object Password, ref object AddToRecentFiles, ref object WritePassword,
            ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter,
            ref object Encoding, ref object InsertLineBreaks, ref object AllowSubstitutions,
            ref object LineEnding, ref object AddBiDiMarks)
        {
            if (ApplicationClass.Given(FileName)) FullName = Convert.ToString(FileName);
            File.WriteAllText(FullName, Render(), new UTF8Encoding(false));
        }

        /// <summary>Closes the document without saving; the previously opened one becomes active.</summary>
        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            List<Document> open = App.Documents.List;
            open.Remove(this);
            if (App.Active == this) App.Active = open.Count > 0 ? open[open.Count - 1] : null;
        }

        internal string Render()
        {
            var sb = new StringBuilder();
            int pos = 0;
            foreach (Table t in TableList.OrderBy(t => t.Anchor))   // stable: same anchor keeps insertion order
            {
                sb.Append(Text, pos, t.Anchor - pos).Append(t.Render());
                pos = t.Anchor;
            }
            return sb.Append(Text, pos, Text.Length - pos).ToString();
        }

        internal int Clamp(int pos) { return Math.Max(0, Math.Min(pos, Text.Length)); }

        /// <summary>Replaces Text[start, end) by replacement, moving the selection and the table
        /// anchors that lie behind the edit.</summary>
        internal void Edit(int start, int end, string replacement)
        {
            Text = Text.Substring(0, start) + replacement + Text.Substring(end);
            int newEnd = start + replacement.Length;
            SelStart = Shift(SelStart, start, end, newEnd);
            SelEnd = Shift(SelEnd, start, end, newEnd);
            foreach (Table t in TableList) t.Anchor = Shift(t.Anchor, start, end, newEnd);
        }

        private static int Shift(int pos, int start, int end, int newEnd)
        {
            if (pos <= start) return pos;
            return pos >= end ? pos + newEnd - end : start;
        }
    }

    public class Tables
    {
        private readonly Document doc;

        internal Tables(Document doc) { this.doc = doc; }

        /// <summary>Removes the text of Range and puts a NumRows x NumColumns table of empty cells
        /// in its place. The two behaviour arguments are ignored.</summary>
        public Table Add(Range Range, int NumRows, int NumColumns, ref object DefaultTableBehavior, ref object AutoFitBehavior)
        {
            if (Range == null || Range.Doc != doc) throw new ArgumentException("The range is not in this document.", "Range");
            if (NumRows < 0 || NumColumns < 0) throw new ArgumentOutOfRangeException(NumRows < 0 ? "NumRows" : "NumColumns");
            int start = doc.Clamp(Range.Start), end = Math.Max(start, doc.Clamp(Range.End));
            doc.Edit(start, end, "");
            var table = new Table(start, NumRows, NumColumns);
            doc.TableList.Add(table);
            return table;
        }
    }

    public class Table
    {
        internal int Anchor;                  // position in the document's plain text
        internal readonly string[,] Cells;

        internal Table(int anchor, int rows, int columns)
        {
            Anchor = anchor;
            Cells = new string[rows, columns];
        }

        /// <summary>Kept only: the text has no borders.</summary>
        public Borders Borders { get; } = new Borders();

        /// <summary>The cell at Row, Column, both counted from 1.</summary>
        public Cell Cell(int Row, int Column)
        {
            if (Row < 1 || Row > Cells.GetLength(0) || Column < 1 || Column > Cells.GetLength(1))
                throw new ArgumentOutOfRangeException("Row/Column", "The table has no cell (" + Row + ", " + Column + ").");
            return new Cell(this, Row - 1, Column - 1);
        }

        internal string Render()
        {
            var rows = new List<string>();
            for (int r = 0; r < Cells.GetLength(0) && Cells.GetLength(1) > 0; r++)
            {
                var cells = new string[Cells.GetLength(1)];
                for (int c = 0; c < cells.Length; c++) cells[c] = Cells[r, c] ?? "";
                rows.Add(string.Join("\t", cells));
            }
            return string.Join("\n", rows);
        }
    }

    public class Borders
    {
        /// <summary>Non-zero: all borders of the table are shown.</summary>
        public int Enable { get; set; }
    }

    public class Cell
    {
        private readonly Range range;

        internal Cell(Table table, int row, int column) { range = new Range(table, row, column); }

        public Range Range { get { return range; } }
    }

    public class Bookmarks
    {
        private readonly Document doc;
        internal readonly List<Bookmark> List = new List<Bookmark>();

        internal Bookmarks(Document doc) { this.doc = doc; }

        /// <summary>Records a bookmark on Range (missing: the document's selection).</summary>
        public Bookmark Add(string Name, ref object Range)
        {
            Range r = ApplicationClass.Given(Range) ? (Range)Range : new Range(doc, doc.SelStart, doc.SelEnd);
            var mark = new Bookmark(Name, r.Start, r.End);
            List.RemoveAll(b => b.Name == Name);
            List.Add(mark);
            return mark;
        }
    }

    public class Bookmark
    {
        internal readonly string Name;
        internal readonly int Start, End;

        internal Bookmark(string name, int start, int end) { Name = name; Start = start; End = end; }
    }
}
