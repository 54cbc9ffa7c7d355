/*
 * Lists, as abstract get/set properties, the options a PDF save converter reads. They cover
 * bitmap, black-and-white, linewidth and point marker printing, which drawings and layers to
 * convert, font embedding, and part-drawing paper size, scale and margins. A derived class
 * supplies storage for every property, and the protected constructor keeps the base from being
 * created directly.
 */
namespace ObleTia.WelnoRex
{
    public abstract class PdfSaveConverterSettings
    {
        protected PdfSaveConverterSettings()
        {
        }

        public abstract bool BitmapPrint { get; set; }

        public abstract bool PrintBlackAndWhite { get; set; }

        public abstract bool PrintLinewidth { get; set; }

        public abstract bool PrintPointMarker { get; set; }

        public abstract PdfDrawingConvertMode DrawingConvertMode { get; set; }

        public abstract bool ConvertLayer { get; set; }

        public abstract bool EmbeddedAllTrueTypeFont { get; set; }

        /// <summary>
        /// Fonts are passed as whole name arrays. The base class adds no checks, so null or
        /// duplicate entries reach the implementation as given.
        /// </summary>
        public abstract string[] AlwaysEmbeddedFonts { get; set; }

        public abstract string[] ExclusionEmbeddedFonts { get; set; }

        public abstract bool EmbeddedWelnoRexDrawingFile { get; set; }

        public abstract bool ConvertPrintRange { get; set; }

        public abstract float PartDrawingPaperHeight { get; set; }

        public abstract float PartDrawingPaperWidth { get; set; }

        public abstract float PartDrawingPaperScale { get; set; }

        public abstract bool BasePointCenter { get; set; }

        public abstract float PartDrawingPaperMarginX { get; set; }

        public abstract float PartDrawingPaperMarginY { get; set; }

        public abstract bool ShowSecuritySettingDialogBox { get; set; }
    }
}
