namespace ObleTia.WelnoRex
{
    /// <summary>
    /// Image file format.
    /// </summary>
    public enum ImageFileFormat
    {
        /// <summary>
        /// Zero is the default value, so an unset format reads as Unknown rather than a real
        /// format.
        /// </summary>
        Unknown = 0,

        Bitmap = 1,

        Jpeg = 2,

        Png = 3,

        Tiff = 4,
    }
}
