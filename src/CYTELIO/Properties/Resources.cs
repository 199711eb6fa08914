/*
 * Supplies the fold and unfold icons as blank 16×16 bitmaps.
 */
using System.Drawing;

namespace CYTELIO.Properties
{
    /// <summary>
    /// 折叠、展开图标（空白占位图）
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Each read of the property creates a new Bitmap, so callers get a separate object every
        /// time.
        /// </summary>
        internal static Bitmap fold => new Bitmap(16, 16);

        internal static Bitmap unfold => new Bitmap(16, 16);
    }
}
