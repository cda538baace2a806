// A plain stand-in for the Word host program's interop assembly, written from the export
// plug-in's calls (WordExportPlugin/src/Word.cs), not Word itself.
// The "application" is a list of open documents, the last opened one being the active one.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    public class ApplicationClass
    {
        internal Document Active;

        public ApplicationClass() { Documents = new Documents(this); }

        public Documents Documents { get; }

        /// <summary>The selection of the active document.</summary>
        public Selection Selection { get { return new Selection(this); } }

        /// <summary>Closes every document without saving.</summary>
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            Documents.List.Clear();
            Active = null;
        }

        internal Document ActiveOrThrow()
        {
            if (Active == null) throw new InvalidOperationException("No document is open.");
            return Active;
        }

        // Type.Missing (System.Reflection.Missing) and null both mean "not specified".
        internal static bool Given(object value) { return value != null && !(value is Missing); }
        internal static bool IsTrue(object value) { return value is bool && (bool)value; }
    }

    public class Documents
    {
        internal readonly List<Document> List = new List<Document>();
        private readonly ApplicationClass app;

        internal Documents(ApplicationClass app) { this.app = app; }

        /// <summary>Reads the file as UTF-8 text; the new document becomes the active one.
        /// Only FileName is used.</summary>
        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly,
            ref object AddToRecentFiles, ref object PasswordDocument, ref object PasswordTemplate,
            ref object Revert, ref object WritePasswordDocument, ref object WritePasswordTemplate,
            ref object Format, ref object Encoding, ref object Visible, ref object OpenAndRepair,
            ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            if (!ApplicationClass.Given(FileName)) throw new ArgumentException("No file name given.", "FileName");
            string path = Convert.ToString(FileName);
            var doc = new Document(app, path, File.ReadAllText(path, System.Text.Encoding.UTF8));
            List.Add(doc);
            app.Active = doc;
            return doc;
        }
    }
}
