// A plain stand-in for the Word host program's interop assembly, written from the export
// plug-in's calls (WordExportPlugin/src/Word.cs), not Word itself.
// Only the enum members the plug-in uses (plus wdReplaceNone, "no replacement").
namespace Microsoft.Office.Interop.Word
{
    public enum WdAutoFitBehavior { wdAutoFitFixed = 0 }

    public enum WdReplace { wdReplaceNone = 0, wdReplaceAll = 2 }

    public enum WdUnits { wdStory = 6 }

    public enum WdMovementType { wdMove = 0 }
}
