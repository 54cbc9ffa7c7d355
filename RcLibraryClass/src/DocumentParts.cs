/*
 * Gives several partial document classes the members that reach the engine's native document.
 * ColorItemClass asks its colors collection for the draw document, and
 * CustomPropertyCollectionClass asks its summaryInfo for the properties block. The collection and
 * hatch classes pass their doc to the static DocumentClass.GetNativeDrawDocument. SummaryInfoClass
 * sends all eight of its properties through GetField and SetField. Those two run EnsureObject and
 * then hand the native properties pointer and one SummaryField value to Module1, so the properties
 * differ only in the field they name.
 */
using System;

namespace RcLibraryClass
{
    // The halves of the document-side classes that reach the native document.
    partial class ColorItemClass
    {
        public unsafe Draw2dDocument* GetNativeDrawDocument()
        {
            // The item has no route of its own and goes through its owning collection, so both
            // always reach the same native document.
            return colors.GetNativeDrawDocument();
        }
    }

    partial class ColorItemCollectionClass
    {
        public override ObleTia.WelnoRex.ColorItem GetColorByNumber(int colorNumber)
        {
            // The colour number is first turned into a position by IndexOfColorNumber, and this
            // class's indexer then reads by that position.
            return this[IndexOfColorNumber(colorNumber)];
        }

        public unsafe Draw2dDocument* GetNativeDrawDocument() => DocumentClass.GetNativeDrawDocument(doc);
    }

    partial class CustomHatchClass
    {
        public override unsafe string Name
        {
            // EnsureObject runs before GetNativeHatchPattern in both accessors, so the check comes
            // before the native pointer is used.
            get { EnsureObject(); return Module1.GetHatchPatternName(GetNativeHatchPattern()); }
            set { EnsureObject(); Module1.SetHatchPatternName(GetNativeHatchPattern(), value); }
        }

        public unsafe Draw2dDocument* GetNativeDrawDocument() => DocumentClass.GetNativeDrawDocument(doc);
    }

    partial class CustomHatchCollectionClass
    {
        public unsafe Draw2dDocument* GetNativeDrawDocument() => DocumentClass.GetNativeDrawDocument(doc);
    }

    partial class CustomPropertyCollectionClass
    {
        public unsafe DJ2DocumentProperties* GetNativeDocumentProperties()
        {
            return summaryInfo.GetNativeDocumentProperties();
        }
    }

    partial class SummaryInfoClass
    {
        public override string Title
        {
            get { return GetField(SummaryField.Title); }
            set { SetField(SummaryField.Title, value); }
        }

        public override string Subject
        {
            get { return GetField(SummaryField.Subject); }
            set { SetField(SummaryField.Subject, value); }
        }

        public override string Author
        {
            get { return GetField(SummaryField.Author); }
            set { SetField(SummaryField.Author, value); }
        }

        public override string Keywords
        {
            get { return GetField(SummaryField.Keywords); }
            set { SetField(SummaryField.Keywords, value); }
        }

        public override string Comments
        {
            get { return GetField(SummaryField.Comments); }
            set { SetField(SummaryField.Comments, value); }
        }

        public override string Manager
        {
            get { return GetField(SummaryField.Manager); }
            set { SetField(SummaryField.Manager, value); }
        }

        public override string Company
        {
            get { return GetField(SummaryField.Company); }
            set { SetField(SummaryField.Company, value); }
        }

        public override string Category
        {
            get { return GetField(SummaryField.Category); }
            set { SetField(SummaryField.Category, value); }
        }

        /// <summary>
        /// Every summary property getter ends here, so the object check and the native pointer
        /// lookup are made once per read.
        /// </summary>
        unsafe string GetField(SummaryField field)
        {
            EnsureObject();
            return Module1.GetSummaryField(GetNativeDocumentProperties(), field);
        }

        unsafe void SetField(SummaryField field, string value)
        {
            EnsureObject();
            Module1.SetSummaryField(GetNativeDocumentProperties(), field, value);
        }
    }
}
