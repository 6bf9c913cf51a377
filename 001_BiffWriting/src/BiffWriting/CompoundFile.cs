/*
 * Writes and reads the sector tables and directory entries of OLE2 compound files.
 * CompoundFileBuilder.Write first writes a blank header sector. CompoundFileStream then lays the
 * stream's bytes and the directory's bytes into sectors, and the in-memory table of class a
 * records their chains. Write then sizes and appends the FAT, adding DIFAT sectors when there are
 * more than 109 FAT sectors, and fills in the header last. On the reading side,
 * SectorAllocationTable walks the header's FAT sector list and any DIFAT chain, and cls_DirEntry
 * decodes one 128-byte directory record. Sector n starts at byte (n + 1) × sector size, because
 * the header takes the first slot.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Bytescout.XLS.Constants;

namespace BiffWriting
{
    /// <summary>A sector allocation table of an OLE2 compound file: the next sector of each sector.</summary>
    internal abstract class FatBase
    {
        public abstract uint GetNextSector(uint sector);

        /// <summary>A sector that is allocated but unused, or -1 when there is none.</summary>
        public abstract int GetFreeSector();

        public abstract void SetSector(int sector, uint value);

        /// <summary>
        /// In a this is the same as SetSector. In SectorAllocationTable it appends the value to the
        /// end of the table.
        /// </summary>
        public abstract void AddSector(int sector, uint value);

        public abstract void SaveFat();

        /// <summary>
        /// Both tables return their entry count, which is the number of sectors they cover, not the
        /// number of FAT sectors that hold the entries.
        /// </summary>
        public abstract int FatSectorsCount();
    }

    /// <summary>
    /// FAT of a compound file being built. Entries grow as sectors are linked; freed entries
    /// (0xFFFFFFFF) are handed out again first.
    /// </summary>
    internal class a : FatBase
    {
        /// <summary>
        /// These are the compound file format's markers: 0xFFFFFFFF is a free sector and 0xFFFFFFFD
        /// a sector holding the FAT itself.
        /// </summary>
        internal const uint FreeSector = 0xFFFFFFFF;
        internal const uint FatSector = 0xFFFFFFFD;

        /// <summary>
        /// Entry n holds the sector that follows sector n. The list length is the number of sectors
        /// laid out so far, and Write takes it as its count of used sectors.
        /// </summary>
        internal List<uint> entries = new List<uint>();

        // Number of entries holding FreeSector, so a table without any is not searched.
        private int freeCount;

        public override uint GetNextSector(uint sector)
        {
            return entries[(int)sector];
        }

        public override int GetFreeSector()
        {
            // IndexOf returns the lowest free sector, so gaps are reused before the table grows. A
            // freeCount of zero skips the linear search.
            return freeCount == 0 ? -1 : entries.IndexOf(FreeSector);
        }

        public override void SetSector(int sector, uint value)
        {
            // Writing past the end pads the list with counted free entries. For example,
            // SetSector(5, x) on an empty table adds six free entries (freeCount 6), and the
            // checks below bring freeCount to 5.
            while (entries.Count <= sector)
            {
                entries.Add(FreeSector);
                freeCount++;
            }
            // These checks keep freeCount equal to the number of free entries. Taking a free slot
            // subtracts one and freeing a slot adds one, so writing free over free leaves the
            // count unchanged.
            if (entries[sector] == FreeSector)
                freeCount--;
            if (value == FreeSector)
                freeCount++;
            entries[sector] = value;
        }

        public override void AddSector(int sector, uint value)
        {
            SetSector(sector, value);
        }

        /// <summary>Nothing to do: CompoundFileBuilder writes the table after the streams.</summary>
        public override void SaveFat()
        {
        }

        public override int FatSectorsCount()
        {
            return entries.Count;
        }
    }

    /// <summary>FAT of an existing compound file, read through the header's sector list (MSAT).</summary>
    internal class SectorAllocationTable : FatBase
    {
        protected List<uint> entries = new List<uint>();

        internal SectorAllocationTable(Stream file, int sectorSize)
        {
            BinaryReader reader = new BinaryReader(file);
            // Header offset 0x2C holds the FAT sector count, 0x44 the first DIFAT sector and 0x48
            // the DIFAT count. The 109 FAT sector ids that start at 0x4C are then read in order.
            file.Seek(0x2C, SeekOrigin.Begin);
            uint fatSectors = reader.ReadUInt32();
            file.Seek(0x44, SeekOrigin.Begin);
            uint difatSector = reader.ReadUInt32();
            uint difatCount = reader.ReadUInt32();
            List<uint> fatSectorIds = new List<uint>();
            for (int i = 0; i < 109; i++)
                fatSectorIds.Add(reader.ReadUInt32());
            // Each DIFAT sector adds sectorSize/4 − 1 FAT sector ids (127 for 512-byte sectors)
            // and ends with the next DIFAT sector. Values from 0xFFFFFFFA up are markers, so the
            // walk stops at one of them or after the declared count.
            for (uint i = 0; i < difatCount && difatSector < 0xFFFFFFFA; i++)
            {
                file.Seek((difatSector + 1) * (long)sectorSize, SeekOrigin.Begin);
                for (int j = 0; j < sectorSize / 4 - 1; j++)
                    fatSectorIds.Add(reader.ReadUInt32());
                difatSector = reader.ReadUInt32();
            }
            // Only the declared number of FAT sectors is read, because the id list always holds at
            // least the 109 header slots. Each FAT sector yields sectorSize/4 entries.
            for (int i = 0; i < fatSectors && i < fatSectorIds.Count; i++)
            {
                file.Seek((fatSectorIds[i] + 1) * (long)sectorSize, SeekOrigin.Begin);
                for (int j = 0; j < sectorSize / 4; j++)
                    entries.Add(reader.ReadUInt32());
            }
        }

        public override uint GetNextSector(uint sector)
        {
            if (sector >= entries.Count)
                throw new ArgumentOutOfRangeException("Oops! There's no such sector in FAT.");
            return entries[(int)sector];
        }

        public override int GetFreeSector()
        {
            return entries.IndexOf(0xFFFFFFFF);
        }

        public override void SetSector(int sector, uint value)
        {
            entries[sector] = value;
        }

        public override void AddSector(int sector, uint value)
        {
            // The sector argument isn't read. The new entry's sector number is the previous entry
            // count.
            entries.Add(value);
        }

        public override void SaveFat()
        {
        }

        public override int FatSectorsCount()
        {
            return entries.Count;
        }
    }

    /// <summary>The FAT reached through the header's master sector allocation table.</summary>
    internal class cls_MSAT : SectorAllocationTable
    {
        internal cls_MSAT(Stream file, int sectorSize) : base(file, sectorSize)
        {
        }
    }

    /// <summary>One 128-byte directory entry of a compound file.</summary>
    internal class cls_DirEntry
    {
        internal string m_EntryName = "";
        internal STGTY m_EntryType = STGTY.STGTY_INVALID;
        /// <summary>
        /// These are the tree ids of the sibling and child entries, or -1 when there is none. The
        /// uint properties and ToBytes turn -1 back into 0xFFFFFFFF.
        /// </summary>
        internal long m_LeftSiblingSid = -1;
        internal long m_RightSiblingSid = -1;
        internal long m_ChildSid = -1;
        /// <summary>
        /// 0xFFFFFFFE is end-of-chain, the start sector of an entry that has no data.
        /// </summary>
        internal uint m_StreamFirstSector = 0xFFFFFFFE;
        internal uint m_StreamSize;

        /// <summary>Stream of a new entry, whose sectors give its start and size.</summary>
        internal CompoundFileStream m_Child;

        internal cls_DirEntry Child;
        internal cls_DirEntry LeftSibling;
        internal cls_DirEntry RightSibling;

        internal cls_DirEntry()
        {
        }

        /// <summary>Reads the entry at offset in directory data.</summary>
        internal cls_DirEntry(byte[] data, int offset)
        {
            // The length at 0x40 counts bytes including the two-byte terminator, so a length of 22
            // reads 20 bytes, which is ten UTF-16 characters. The length is capped at the 64-byte
            // name field, and a length under 2 gives an empty name.
            int nameBytes = BitConverter.ToUInt16(data, offset + 0x40);
            m_EntryName = nameBytes >= 2 ? Encoding.Unicode.GetString(data, offset, Math.Min(nameBytes, 64) - 2) : "";
            m_EntryType = (STGTY)data[offset + 0x42];
            m_LeftSiblingSid = Sid(BitConverter.ToUInt32(data, offset + 0x44));
            m_RightSiblingSid = Sid(BitConverter.ToUInt32(data, offset + 0x48));
            m_ChildSid = Sid(BitConverter.ToUInt32(data, offset + 0x4C));
            m_StreamFirstSector = BitConverter.ToUInt32(data, offset + 0x74);
            m_StreamSize = BitConverter.ToUInt32(data, offset + 0x78);
        }

        private static long Sid(uint value)
        {
            return value == 0xFFFFFFFF ? -1L : value;
        }

        internal string EntryName { get { return m_EntryName; } }
        internal STGTY EntryType { get { return m_EntryType; } }
        internal uint ChildSid { get { return (uint)m_ChildSid; } }
        internal uint LeftSiblingSid { get { return (uint)m_LeftSiblingSid; } }
        internal uint RightSiblingSid { get { return (uint)m_RightSiblingSid; } }
        internal uint StreamFirstSector { get { return m_StreamFirstSector; } }
        internal uint StreamSize { get { return m_StreamSize; } }

        /// <summary>The 128 bytes of this entry as written to the directory.</summary>
        internal byte[] ToBytes()
        {
            byte[] data = new byte[128];
            // An unused entry keeps a blank name with length 0. Other entries store at most 62
            // bytes (31 characters), so the terminator still fits in the 64-byte field, and the
            // stored length adds 2 for it.
            if (m_EntryType != STGTY.STGTY_INVALID)
            {
                byte[] name = Encoding.Unicode.GetBytes(m_EntryName);
                Array.Copy(name, data, Math.Min(name.Length, 62));
                BitConverter.GetBytes((ushort)(Math.Min(name.Length, 62) + 2)).CopyTo(data, 0x40);
            }
            data[0x42] = (byte)m_EntryType;
            data[0x43] = 1; // black node
            // A default entry writes 0xFFFFFFFF for each id, 0xFFFFFFFE as its start sector and 0
            // as its size. Write uses such entries to pad the directory.
            BitConverter.GetBytes((uint)m_LeftSiblingSid).CopyTo(data, 0x44);
            BitConverter.GetBytes((uint)m_RightSiblingSid).CopyTo(data, 0x48);
            BitConverter.GetBytes((uint)m_ChildSid).CopyTo(data, 0x4C);
            BitConverter.GetBytes(m_StreamFirstSector).CopyTo(data, 0x74);
            BitConverter.GetBytes(m_StreamSize).CopyTo(data, 0x78);
            return data;
        }
    }

    /// <summary>
    /// Writes a version 3 compound file (512-byte sectors) holding one stream: the header, the
    /// stream's sectors, the directory and the FAT. The stream must be at least 4096 bytes, so
    /// that it lives in normal sectors rather than the mini stream.
    /// </summary>
    internal static class CompoundFileBuilder
    {
        private const int SectorSize = 512;
        private const uint EndOfChain = 0xFFFFFFFE;
        private const uint DifatSector = 0xFFFFFFFC;

        internal static void Write(Stream file, string streamName, byte[] streamData)
        {
            // Clears the file and fills the header slot with 512 zero bytes. The real header is
            // written last, once the FAT and directory positions are known.
            file.SetLength(0);
            file.Write(new byte[SectorSize], 0, SectorSize);

            a fat = new a();
            CompoundFileStream content = new CompoundFileStream();
            content.WriteAsNewChain(streamData, file, fat, SectorSize);

            CompoundDirectory directory = new CompoundDirectory();
            int index = directory.AddEntry(content, streamName, STGTY.STGTY_STREAM);
            directory.Entries[index].m_StreamFirstSector = content.BaseSector;
            directory.Entries[index].m_StreamSize = (uint)streamData.Length;
            // Giving entry 0 end-of-chain as its start sector declares no mini stream, which
            // matches the empty mini FAT in the header.
            directory.Entries[0].m_StreamFirstSector = EndOfChain;

            List<byte> directoryBytes = new List<byte>();
            foreach (cls_DirEntry entry in directory.Entries)
                directoryBytes.AddRange(entry.ToBytes());
            // Four 128-byte entries fill one sector, so two entries are padded with two blank
            // ones.
            while (directoryBytes.Count % SectorSize != 0)
                directoryBytes.AddRange(new cls_DirEntry().ToBytes());
            CompoundFileStream directoryStream = new CompoundFileStream();
            directoryStream.WriteAsNewChain(directoryBytes.ToArray(), file, fat, SectorSize);

            // FAT sectors (and, past 109 of them, DIFAT sectors) go at the end; each one also
            // needs its own FAT entry, so grow until the table holds every sector.
            int used = fat.FatSectorsCount();
            int entriesPerSector = SectorSize / 4;
            int fatSectors = 0;
            int difatSectors = 0;
            // The counts only grow, so the loop settles. For example, used = 128 needs 1 FAT
            // sector; 129 sectors then need 2; 130 still need 2, so the loop stops at 2. DIFAT
            // sectors appear once there are more than 109 FAT sectors, at 127 ids each, so 110 FAT
            // sectors need one DIFAT sector.
            while (true)
            {
                int total = used + fatSectors + difatSectors;
                int needFat = (total + entriesPerSector - 1) / entriesPerSector;
                int needDifat = needFat > 109 ? (needFat - 109 + entriesPerSector - 2) / (entriesPerSector - 1) : 0;
                if (needFat == fatSectors && needDifat == difatSectors)
                    break;
                fatSectors = needFat;
                difatSectors = needDifat;
            }
            // FAT sectors come right after the used sectors and DIFAT sectors right after the FAT.
            // Their entries carry the markers rather than chain links.
            int firstFat = used;
            int firstDifat = used + fatSectors;
            for (int i = 0; i < fatSectors; i++)
                fat.SetSector(firstFat + i, a.FatSector);
            for (int i = 0; i < difatSectors; i++)
                fat.SetSector(firstDifat + i, DifatSector);
            // Pads the last FAT sector with free entries, so the table written is exactly
            // fatSectors × 512 bytes.
            while (fat.entries.Count < fatSectors * entriesPerSector)
                fat.entries.Add(a.FreeSector);

            // Writing at the end puts the FAT at sector firstFat only when the file holds the
            // header plus exactly used sectors.
            file.Seek(0, SeekOrigin.End);
            BinaryWriter writer = new BinaryWriter(file);
            foreach (uint entry in fat.entries)
                writer.Write(entry);
            // Each DIFAT sector lists the next 127 FAT sector ids past the 109 in the header, then
            // free markers, and ends with the next DIFAT sector or end-of-chain. For example, with
            // 111 FAT sectors one DIFAT sector holds firstFat + 109 and firstFat + 110.
            for (int i = 0; i < difatSectors; i++)
            {
                for (int j = 0; j < entriesPerSector - 1; j++)
                {
                    int n = 109 + i * (entriesPerSector - 1) + j;
                    writer.Write(n < fatSectors ? (uint)(firstFat + n) : (uint)a.FreeSector);
                }
                writer.Write(i + 1 < difatSectors ? (uint)(firstDifat + i + 1) : EndOfChain);
            }

            // The fields fill exactly 512 bytes: 76 bytes up to offset 0x4C, then 109 four-byte
            // FAT sector ids.
            file.Seek(0, SeekOrigin.Begin);
            writer.Write(new byte[] { 0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1 });
            writer.Write(new byte[16]);                 // class id
            writer.Write((ushort)0x003E);               // minor version
            writer.Write((ushort)0x0003);               // major version
            writer.Write((ushort)0xFFFE);               // byte order
            writer.Write((ushort)9);                    // sector shift
            writer.Write((ushort)6);                    // mini sector shift
            writer.Write(new byte[6]);
            writer.Write(0u);                           // directory sectors (version 3: 0)
            writer.Write((uint)fatSectors);
            writer.Write(directoryStream.BaseSector);
            writer.Write(0u);                           // transaction
            writer.Write(4096u);                        // mini stream cutoff
            writer.Write(EndOfChain);                   // mini FAT start
            writer.Write(0u);                           // mini FAT sectors
            writer.Write(difatSectors > 0 ? (uint)firstDifat : EndOfChain);
            writer.Write((uint)difatSectors);
            for (int i = 0; i < 109; i++)
                writer.Write(i < fatSectors ? (uint)(firstFat + i) : a.FreeSector);
            // Flushes without disposing the writer, because disposing it would also close the
            // caller's stream.
            writer.Flush();
        }
    }
}
