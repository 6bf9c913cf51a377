/*
 * Maps number format codes to format strings, kept in two tables: built-in formats preloaded by
 * the constructor and custom ones, with code 0xA4 as the dividing line in each method. SetFormat
 * fills either table from a raw pair or from a parsed record, GetFormat reads back by code, and
 * GetFormatIndex turns a string into a custom code, allocating the next free one when the string
 * is new.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace BiffWriting
{
    internal class NumberFormatTable
    {
        /// <summary>
        /// Preloads codes 0x00–0x16 and 0x25–0x31; codes in between are absent until SetFormat adds
        /// them.
        /// </summary>
        public NumberFormatTable()
        {
            builtInFormats.Add(0x0000, "General");
            builtInFormats.Add(0x0001, "0");
            builtInFormats.Add(0x0002, "0.00");
            builtInFormats.Add(0x0003, "#,##0");
            builtInFormats.Add(0x0004, "#,##0.00");
            builtInFormats.Add(0x0005, "($#,##0_);($#,##0)");
            builtInFormats.Add(0x0006, "($#,##0_);[Red]($#,##0)");
            builtInFormats.Add(0x0007, "($#,##0.00_);($#,##0.00)");
            builtInFormats.Add(0x0008, "($#,##0.00_);[Red]($#,##0.00)");
            builtInFormats.Add(0x0009, "0%");
            builtInFormats.Add(0x000A, "0.00%");
            builtInFormats.Add(0x000B, "0.00E+00");
            builtInFormats.Add(0x000C, "# ?/?");
            builtInFormats.Add(0x000D, "# ??/??");
            builtInFormats.Add(0x000E, "m/d/yy");
            builtInFormats.Add(0x000F, "d-mmm-yy");
            builtInFormats.Add(0x0010, "d-mmm");
            builtInFormats.Add(0x0011, "mmm-yy");
            builtInFormats.Add(0x0012, "h:mm AM/PM");
            builtInFormats.Add(0x0013, "h:mm:ss AM/PM");
            builtInFormats.Add(0x0014, "h:mm");
            builtInFormats.Add(0x0015, "h:mm:ss");
            builtInFormats.Add(0x0016, "m/d/yy h:mm");
            builtInFormats.Add(0x0025, "(#,##0_);(#,##0)");
            builtInFormats.Add(0x0026, "(#,##0_);[Red](#,##0)");
            builtInFormats.Add(0x0027, "(#,##0.00_);(#,##0.00)");
            builtInFormats.Add(0x0028, "(#,##0.00_);[Red](#,##0.00)");
            builtInFormats.Add(0x0029, "_(* #,##0_);_(* (#,##0);_(* \"-\"_);_(@_)");
            builtInFormats.Add(0x002A, "_($* #,##0_);_($* (#,##0);_($* \"-\"_);_(@_)");
            builtInFormats.Add(0x002B, "_(* #,##0.00_);_(* (#,##0.00);_(* \"-\"??_);_(@_)");
            builtInFormats.Add(0x002C, "_($* #,##0.00_);_($* (#,##0.00);_($* \"-\"??_);_(@_)");
            builtInFormats.Add(0x002D, "mm:ss");
            builtInFormats.Add(0x002E, "[h]:mm:ss");
            builtInFormats.Add(0x002F, "mm:ss.0");
            builtInFormats.Add(0x0030, "##0.0E+0");
            builtInFormats.Add(0x0031, "@");
        }
        System.Collections.Generic.SortedList<ushort, string> builtInFormats = new System.Collections.Generic.SortedList<ushort, string>();
        /// <summary>
        /// Sorted by code, so the last key is always the highest custom code in use.
        /// </summary>
        internal System.Collections.Generic.SortedList<ushort, string> customFormats = new System.Collections.Generic.SortedList<ushort, string>();

        /// <summary>
        /// Codes below 0xA4 go to the built-in table, others to the custom table; an existing code
        /// is overwritten, not duplicated.
        /// </summary>
        internal void SetFormat(ushort key, string format)
        {
            if (key < 0xA4)
            {
                builtInFormats[key] = format;
            }
            else
            {
                customFormats[key] = format;
            }
        }
        internal void SetFormat(Bytescout.XLS.BaseClasses.FormatRec rec)
        {
            SetFormat(rec.Index, rec.FomatString);
        }
        internal void SetFormat(BiffRecords.FormatRecord rec)
        {
            SetFormat(rec.Index, rec.Format);
        }
        /// <summary>
        /// Searches only the custom table by value; on a hit the existing code is returned and
        /// nothing is added.
        /// </summary>
        public ushort GetFormatIndex(string format)
        {
            int idx = customFormats.IndexOfValue(format);

            if (idx < 0)
            {
                ushort newIdx;

                // New codes start above the highest custom code: with 0xA4 and 0xA5 present the
                // new one is 0xA6. An empty table, or one whose highest code is below 0xA4, starts
                // at 0xA4, and the loop steps past any code already taken.
                if (customFormats.Keys.Count > 0)
                {
                    newIdx = customFormats.Keys[customFormats.Keys.Count - 1];
                    if (newIdx < 0xA4)
                    {
                        newIdx = 0xA4;
                    }
                    else
                    {
                        ++newIdx;
                    }
                    while (customFormats.IndexOfKey(newIdx) > -1)
                    {
                        ++newIdx;
                    }
                }
                else
                {
                    newIdx = 0xA4;
                }
                customFormats.Add(newIdx, format);
                return newIdx;
            }
            else
            {
                return customFormats.Keys[idx];
            }
        }
        /// <summary>
        /// Uses the same 0xA4 split as SetFormat; a code missing from its table makes the
        /// SortedList indexer throw KeyNotFoundException.
        /// </summary>
        public string GetFormat(ushort key)
        {
            if (key < 0xA4)
            {
                return builtInFormats[key];
            }
            else
            {
                return customFormats[key];
            }
        }
    }
}
