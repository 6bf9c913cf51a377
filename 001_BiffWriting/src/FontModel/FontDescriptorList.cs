using System.Collections.Generic;

namespace FontModel
{
    /// <summary>
    /// The workbook's distinct fonts. Entry 0 is the default font (Arial 10); adding a font
    /// equal to one already held returns the held one.
    /// </summary>
    internal class FontDescriptorList
    {
        private List<FontDescriptor> fonts = new List<FontDescriptor>();
        private Dictionary<string, FontDescriptor> byKey = new Dictionary<string, FontDescriptor>();

        internal FontDescriptorList()
        {
            AddToList(new FontDescriptor());
        }

        internal FontDescriptor this[int index]
        {
            get { return fonts[index]; }
        }

        internal FontDescriptor AddToList(FontDescriptor font)
        {
            string key = font.Key;
            FontDescriptor held;
            if (byKey.TryGetValue(key, out held))
                return held;
            fonts.Add(font);
            byKey.Add(key, font);
            return font;
        }
    }
}
