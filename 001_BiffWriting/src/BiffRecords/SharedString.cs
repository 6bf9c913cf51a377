using System;

namespace BiffRecords
{
    /// <summary>
    /// A string of the shared string table (SST): its text and, for rich text, its formatting
    /// runs (4 bytes each: first character, font index). Equal text and runs give equal hash
    /// codes, which key the table.
    /// </summary>
    internal class SharedString
    {
        internal string Text;
        internal byte[] FormattingRuns;

        internal SharedString(string text)
        {
            Text = text ?? "";
        }

        internal SharedString(string text, byte[] runs)
            : this(text)
        {
            FormattingRuns = runs;
        }

        public override int GetHashCode()
        {
            int hash = Text.GetHashCode();
            if (FormattingRuns != null)
            {
                for (int i = 0; i < FormattingRuns.Length; i++)
                    hash = hash * 31 + FormattingRuns[i];
            }
            return hash;
        }

        public override bool Equals(object obj)
        {
            SharedString other = obj as SharedString;
            return other != null && other.GetHashCode() == GetHashCode() && other.Text == Text;
        }
    }
}

namespace Bytescout.XLS.Records
{
    /// <summary>One formatting run of a rich string: from character IndChar on, font IndFont.</summary>
    internal struct FormattingRun
    {
        internal ushort IndChar;
        internal ushort IndFont;

        internal FormattingRun(ushort firstChar, ushort fontIndex)
        {
            IndChar = firstChar;
            IndFont = fontIndex;
        }
    }
}

namespace BiffWriting
{
    /// <summary>Where a record of an opened file sits: its id (rn) and stream offset (ro).</summary>
    internal struct RecordLocation
    {
        internal ushort rn;
        internal int ro;

        internal RecordLocation(ushort id, int offset)
        {
            rn = id;
            ro = offset;
        }
    }
}
