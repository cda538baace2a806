// A plain stand-in for the Word host program's interop assembly, written from the export
// plug-in's calls (WordExportPlugin/src/Word.cs), not Word itself.
// Ranges, the selection and Find, all on a document's plain text (see Document.cs).
using System;

namespace Microsoft.Office.Interop.Word
{
    public class Range
    {
        internal readonly Document Doc;       // a span [Start, End) of Doc's text ...
        internal int Start, End;
        private readonly Table table;         // ... or one table cell
        private readonly int row, column;

        internal Range(Document doc, int start, int end) { Doc = doc; Start = start; End = end; }

        internal Range(Table table, int row, int column) { this.table = table; this.row = row; this.column = column; }

        public string Text
        {
            get
            {
                if (table != null) return table.Cells[row, column] ?? "";
                int s = Doc.Clamp(Start);
                return Doc.Text.Substring(s, Math.Max(s, Doc.Clamp(End)) - s);
            }
            set
            {
                if (table != null) { table.Cells[row, column] = value ?? ""; return; }
                Start = Doc.Clamp(Start);
                End = Math.Max(Start, Doc.Clamp(End));
                Doc.Edit(Start, End, value ?? "");
                End = Start + (value ?? "").Length;
            }
        }

        public Find Find
        {
            get
            {
                if (table != null) throw new NotSupportedException("Find in a table cell is not supported.");
                return new Find(Doc, this);
            }
        }
    }

    public class Selection
    {
        private readonly ApplicationClass app;

        internal Selection(ApplicationClass app) { this.app = app; }

        /// <summary>The selected span of the active document.</summary>
        public Range Range
        {
            get { Document d = app.ActiveOrThrow(); return new Range(d, d.SelStart, d.SelEnd); }
        }

        public Find Find { get { return new Find(app.ActiveOrThrow(), null); } }

        /// <summary>wdStory: to the start of the document; Unit missing: to the start of the line.
        /// The selection ends up collapsed (Extend is ignored). Returns how many characters it moved.</summary>
        public int HomeKey(ref object Unit, ref object Extend)
        {
            Document d = app.ActiveOrThrow();
            int from = d.Clamp(d.SelStart), to;
            if (!ApplicationClass.Given(Unit)) to = from == 0 ? 0 : d.Text.LastIndexOf('\n', from - 1) + 1;
            else if (Convert.ToInt32(Unit) == (int)WdUnits.wdStory) to = 0;
            else throw new NotSupportedException("HomeKey unit " + Unit + " is not supported.");
            d.SelStart = d.SelEnd = to;
            return from - to;
        }
    }

    public class Find
    {
        private readonly Document doc;
        private readonly Range range;         // null: the document's selection

        internal Find(Document doc, Range range) { this.doc = doc; this.range = range; }

        /// <summary>Literal search. Without a replacement (Replace missing, false or wdReplaceNone)
        /// it searches forward from the end of the selection / range and moves that onto the hit.
        /// With Replace = wdReplaceAll or true it replaces every occurrence in the document by
        /// ReplaceWith (missing: "") and leaves the selection / range on the last replacement.
        /// MatchCase and MatchWholeWord apply when true; the other options are ignored.
        /// Returns whether anything was found.</summary>
        public bool Execute(ref object FindText, ref object MatchCase, ref object MatchWholeWord,
            ref object MatchWildcards, ref object MatchSoundsLike, ref object MatchAllWordForms,
            ref object Forward, ref object Wrap, ref object Format, ref object ReplaceWith,
            ref object Replace, ref object MatchKashida, ref object MatchDiacritics,
            ref object MatchAlefHamza, ref object MatchControl)
        {
            if (ApplicationClass.IsTrue(MatchWildcards)) throw new NotSupportedException("Wildcard search is not supported.");
            string what = ApplicationClass.Given(FindText) ? Convert.ToString(FindText) : "";
            if (what.Length == 0) return false;
            StringComparison cmp = ApplicationClass.IsTrue(MatchCase) ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            bool whole = ApplicationClass.IsTrue(MatchWholeWord);
            bool all = ApplicationClass.IsTrue(Replace)
                || (Replace is WdReplace || Replace is int) && Convert.ToInt32(Replace) == (int)WdReplace.wdReplaceAll;

            if (!all)
            {
                int hit = Next(doc.Clamp(range != null ? range.End : doc.SelEnd), what, cmp, whole);
                if (hit < 0) return false;
                MoveTo(hit, hit + what.Length);
                return true;
            }
            string with = ApplicationClass.Given(ReplaceWith) ? Convert.ToString(ReplaceWith) : "";
            int last = -1;
            for (int at = Next(0, what, cmp, whole); at >= 0; at = Next(at + with.Length, what, cmp, whole))
            {
                doc.Edit(at, at + what.Length, with);
                last = at;
            }
            if (last < 0) return false;
            MoveTo(last, last + with.Length);
            return true;
        }

        private int Next(int from, string what, StringComparison cmp, bool whole)
        {
            string text = doc.Text;
            for (int i = text.IndexOf(what, from, cmp); i >= 0; i = text.IndexOf(what, i + 1, cmp))
            {
                int end = i + what.Length;
                if (!whole || ((i == 0 || !IsWordChar(text[i - 1])) && (end == text.Length || !IsWordChar(text[end]))))
                    return i;
            }
            return -1;
        }

        private static bool IsWordChar(char c) { return char.IsLetterOrDigit(c) || c == '_'; }

        private void MoveTo(int start, int end)
        {
            if (range != null) { range.Start = start; range.End = end; }
            else { doc.SelStart = start; doc.SelEnd = end; }
        }
    }
}
