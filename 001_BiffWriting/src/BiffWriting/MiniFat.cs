using System;
using System.Collections.Generic;
using System.IO;

namespace BiffWriting
{
    /* Read-only mini FAT of the compound file.
     * Since the compound files implementation does not provide any way to resize the file
     * all calls to the AddSector(), SetSector() and SaveFat() methods are ignored.
     */
    internal class MiniFat : FatBase
    {
        // Mini FAT sector marking a DIFAT sector
        private const UInt32 DifSector = 0xFFFFFFFC;

        // Mini FAT sector marking a FAT sector
        private const UInt32 FatSector = 0xFFFFFFFD;

        // List to store mini FAT entries
        private List<UInt32> m_MSAT;

        // Specifies mini FAT entries count
        private Int32 m_MSATSectorsCount;

        /// <summary>
        /// Reads mini FAT entries from the given sector chain
        /// </summary>
        public MiniFat(CompoundFileStream sectors)
        {
            // Create memory stream encapsulating byte representation of the mini FAT sectors
            MemoryStream memStream = new MemoryStream(sectors.ReadChainBytes());
            // Create binary reader on top of it
            BinaryReader binReader = new BinaryReader(memStream);

            // Four bytes per entry; a trailing remainder under four bytes is dropped. For example,
            // a 512-byte chain gives 128 entries.
            m_MSATSectorsCount = (Int32)(memStream.Length / sizeof(UInt32));

            m_MSAT = new List<uint>(m_MSATSectorsCount);
            for (int i = 0; i < m_MSATSectorsCount; ++i)
            {
                m_MSAT.Add(binReader.ReadUInt32());
            }

            binReader.Close();
            memStream.Close();
        }

        // Returns the next sector in the chain
        public override uint GetNextSector(uint sector)
        {
            // The sector number must be below the entry count. The comparison is unsigned, so
            // every value from the count upward is rejected.
            if (m_MSAT.Count <= sector)
                throw new ArgumentOutOfRangeException("Oops! There's no such sector in mini FAT.");

            UInt32 result = m_MSAT[(Int32)sector];
            // An entry holding a FAT or DIFAT marker is refused rather than followed as a chain
            // link.
            if (result == FatSector || result == DifSector)
                throw new InvalidOperationException("Oops! Trying to read stream from mini FAT area.");

            return result;
        }

        /// <summary>
        /// Always returns 0, because this table is never changed.
        /// </summary>
        public override Int32 GetFreeSector()
        {
            // Mini FAT implementation of the Compound files currently doesn't support store start/create
            // files, so mini FAT can't be modified
            return 0;
        }

        public override void SetSector(Int32 sector, UInt32 value)
        {
            // Mini FAT implementation of the Compound files currently doesn't support store start/create
            // files, so mini FAT can't be modified
        }

        public override void AddSector(Int32 sector, UInt32 value)
        {
            // Mini FAT implementation of the Compound files currently doesn't support store start/create
            // files, so mini FAT can't be modified
        }

        public override void SaveFat()
        {
            // Mini FAT implementation of the Compound files currently doesn't support store start/create
            // files, so mini FAT can't be modified
        }

        /// <summary>
        /// The entry count, which ReadChainBytes uses as the upper bound on the length of a chain.
        /// </summary>
        public override Int32 FatSectorsCount()
        {
            return m_MSAT.Count;
        }
    }
}
