using System.Collections.Generic;

namespace OpenDocumentImport
{
    /// <summary>Lookup tables built once and shared by the ODS style reader.</summary>
    internal static class z
    {
        internal static class FontPropertyCache
        {
            /// <summary>Index of each font attribute name the style reader handles.</summary>
            internal static Dictionary<string, int> AttributeIndices;
        }
    }
}
