/*
 * Reads and rewrites one sector chain of a compound file by following links in a FAT object from a
 * start sector. The main constructor stores the source stream, FAT, sector size and start sector,
 * then caches the chain's bytes. WriteChain compares the sector count of the new data against that
 * cache and picks one of three paths: overwrite in place, shrink and free the tail, or extend by
 * reusing free sectors or appending new ones. WriteAsNewChain builds a chain from nothing through
 * the FAT object it is given and records the first sector it claims. Every read and write runs
 * inside a lock on the base stream object.
 */
using System;
using System.IO;

namespace BiffWriting
{
    // Specifies stream representation
    internal class CompoundFileStream
    {
        // Marks the end of a sector chain
        private const UInt32 ChainEnd = 0xFFFFFFFE;

        // End of chain marker read as a signed sector number
        private const Int32 NoSector = -2;

        // The stream to get source data from
        protected Stream BaseStream;

        // The stream FAT
        protected FatBase Fat;

        // Sector size in bytes
        protected Int32 SectorSizeBytes;

        // Start Sector
        protected UInt32 FirstSector;

        /// <summary>
        /// Chain content as read at construction; WriteChain uses its length to count the old
        /// sectors, and no write method refreshes it.
        /// </summary>
        protected byte[] ChainBytes;

        /// <summary>
        /// Constructs instance of the CompoundFileStream type 
        /// </summary>
        /// <param name="FileStream">Source stream</param>
        /// <param name="FAT">FAT Obect</param>
        /// <param name="SectorSize">Sectors size in bytes</param>
        /// <param name="StartSector">Start sector of the stream</param>
        public CompoundFileStream(Stream FileStream, FatBase FAT, UInt32 SectorSize, UInt32 StartSector)
        {
            BaseStream = FileStream;
            Fat = FAT;
            SectorSizeBytes = (Int32)SectorSize;
            FirstSector = StartSector;

            // ReadChainBytes relies on all four fields above, so this call has to stay after them.
            ChainBytes = ReadChainBytes();
        }

        /// <summary>
        /// Leaves every field at its default; WriteAsNewChain sets BaseStream and FirstSector
        /// itself, while ReadChainBytes and WriteChain depend on fields that only the other
        /// constructor sets.
        /// </summary>
        public CompoundFileStream()
        {
        }

        public UInt32 BaseSector
        {
            get { return FirstSector; }
        }

        public UInt32 SectorSize
        {
            get { return (UInt32)SectorSizeBytes; }
        }

        /* Method returns stream content as array of 
         * bytes
         */
        public byte[] ReadChainBytes()
        {
            UInt32 sectorId = FirstSector;
            UInt32 sectorIndex = 0;
            byte[] sectorBuffer = new byte[SectorSizeBytes];

            // For a MiniFat, sector n starts at n * size; for any other FAT it starts at (n + 1) *
            // size, past a leading sector-sized block. With 512-byte sectors, sector 3 lies at
            // 1536 for a mini FAT and at 2048 otherwise.
            Int32 miniFatAdjustment = (Fat is MiniFat) ? 0 : 1;

            // A chain can not contain more sectors than there are FAT entries
            Int32 maxSectors = Fat.FatSectorsCount();
            Int32 sectorsRead = 0;

            // Initial capacity of eight sectors; the memory stream grows when the chain is longer.
            MemoryStream memStream = new MemoryStream((Int32)(SectorSizeBytes * 8));

            lock (BaseStream)
            {
                do
                {
                    // The count is compared before it is incremented, so with four FAT entries the
                    // fifth sector read throws.
                    if (sectorsRead++ >= maxSectors)
                        throw new InvalidOperationException("Oops! Sector chain is longer than the FAT.");

                    // A seek happens only for the first sector or when the next sector is not the
                    // previous id plus one. For chain 5, 6, 9, the code seeks for 5, reads 6
                    // straight on, then seeks for 9. A previous id of 0 also forces a seek.
                    if (sectorIndex == 0 || sectorId - sectorIndex != 1)
                        BaseStream.Seek((sectorId + miniFatAdjustment) * SectorSizeBytes, SeekOrigin.Begin);

                    sectorIndex = sectorId;

                    BaseStream.Read(sectorBuffer, 0, (Int32)SectorSizeBytes);
                    memStream.Write(sectorBuffer, 0, (Int32)SectorSizeBytes);

                    // The loop stops when the FAT returns the end marker; MiniFat throws instead
                    // if an entry holds a FAT or DIFAT marker.
                    UInt32 report1 = Fat.GetNextSector(sectorId);
                
                    sectorId = report1;
                } while (sectorId != ChainEnd);
            }

            byte[] result = memStream.ToArray();

            memStream.Close();
            return result;
        }

        public void WriteChain(byte[] bytes)
        {
            UInt32 sectorId = BaseSector;
            UInt32 sectorIndex = 0;
            Int32 streamOffset = 0;

            lock (BaseStream)
            {
                // Both lengths are rounded up to whole sectors. With 512-byte sectors, 1000 new
                // bytes and 1024 old bytes both need 2 sectors, so the chain is overwritten in
                // place.
                if (Math.Ceiling((Double)bytes.Length / SectorSizeBytes) == Math.Ceiling((Double)ChainBytes.Length / SectorSizeBytes))
                {
                    // Replace without requiring additional sectors. This is very easy task.
                    do
                    {
                        if (sectorIndex == 0 || sectorId - sectorIndex != 1)
                            BaseStream.Seek((sectorId + 1) * SectorSizeBytes, SeekOrigin.Begin);

                        sectorIndex = sectorId;
                        // The next link is read before writing so the last sector can be detected
                        // and given only the remaining bytes. For 1000 bytes, 512 go to the first
                        // sector and 488 to the second.
                        sectorId = Fat.GetNextSector(sectorId);

                        if (sectorId == ChainEnd)
                            BaseStream.Write(bytes, streamOffset, bytes.Length - streamOffset);
                        else
                            BaseStream.Write(bytes, streamOffset, (Int32)SectorSizeBytes);

                        streamOffset += (Int32)SectorSizeBytes;
                    } while (sectorId != ChainEnd);
                }
                else if (Math.Ceiling((Double)bytes.Length / SectorSizeBytes) < Math.Ceiling((Double)ChainBytes.Length / SectorSizeBytes))
                {
                    // The new stream requires less amount of sectors. We need to replace few ones
                    // and then remove other.
                    do
                    {
                        if (sectorIndex == 0 || sectorId - sectorIndex != 1)
                            BaseStream.Seek((sectorId + 1) * SectorSizeBytes, SeekOrigin.Begin);

                        sectorIndex = sectorId;
                        // Writing stops once the data is used up. At loop exit sectorIndex is the
                        // last sector still in use and sectorId is the first sector no longer
                        // needed.
                        if (streamOffset + SectorSizeBytes >= bytes.Length)
                            BaseStream.Write(bytes, streamOffset, bytes.Length - streamOffset);
                        else
                            BaseStream.Write(bytes, streamOffset, (Int32)SectorSizeBytes);
                        streamOffset += (Int32)SectorSizeBytes;

                        sectorId = Fat.GetNextSector(sectorId);
                    } while (streamOffset < bytes.Length);

                    Int32 nextSectorId = (Int32)sectorId;

                    // Now we should mark the rest sectors as free ones so they can be used in the future
                    Fat.SetSector((Int32)sectorIndex, ChainEnd);
                    // Each leftover sector's next link is read before its entry is overwritten
                    // with UInt32.MaxValue. Old chain 4, 5, 6 holding one sector of new data:
                    // entry 4 becomes the end marker, and entries 5 and 6 become 0xFFFFFFFF.
                    for (; nextSectorId != NoSector; nextSectorId = (Int32)sectorId)
                    {
                        sectorId = Fat.GetNextSector((UInt32)nextSectorId);
                        Fat.SetSector(nextSectorId, UInt32.MaxValue);
                    }
                }
                else
                {
                    // The new data is longer than the old chain, so each existing sector is first
                    // filled with a full sector of data before any new sectors are linked on.
                    do
                    {
                        if (sectorIndex == 0 || sectorId - sectorIndex != 1)
                            BaseStream.Seek((sectorId + 1) * SectorSizeBytes, SeekOrigin.Begin);

                        sectorIndex = sectorId;
                        BaseStream.Write(bytes, streamOffset, (Int32)SectorSizeBytes);
                        streamOffset += (Int32)SectorSizeBytes;

                        sectorId = Fat.GetNextSector(sectorId);
                    } while (sectorId != ChainEnd);

                    // The new stream requires more sectors, so we should allocate them.
                    Int32 freeSectorId;

                    do
                    {
                        // A result above -1 names a reusable sector; MiniFat returns 0 here.
                        freeSectorId = Fat.GetFreeSector();
                        if (freeSectorId > -1)
                        {
                            // We've found abandoned sectors, we should reuse them
                            Fat.SetSector((Int32)sectorIndex, (UInt32)freeSectorId);
                            // The newly linked sector is marked as the chain end after every step,
                            // so the chain stays terminated if the loop stops here.
                            Fat.SetSector(freeSectorId, ChainEnd);
                            // A reused sector may lie anywhere in the file, so each one needs its
                            // own seek.
                            BaseStream.Seek((freeSectorId + 1) * SectorSizeBytes, SeekOrigin.Begin);

                            if (streamOffset + SectorSizeBytes >= bytes.Length)
                                BaseStream.Write(bytes, streamOffset, bytes.Length - streamOffset);
                            else
                                BaseStream.Write(bytes, streamOffset, (Int32)SectorSizeBytes);

                            streamOffset += (Int32)SectorSizeBytes;
                            sectorIndex = (UInt32)freeSectorId;
                        }
                        else
                        {
                            // There're no abandoned sectors. We should append a new ones and initialize
                            // it with valid data.
                            freeSectorId = Fat.FatSectorsCount();

                            // The new sector id is the current entry count, one past the last FAT
                            // entry. The previous sector is linked to it before AddSector appends
                            // that entry.
                            Fat.SetSector((Int32)sectorIndex, (UInt32)freeSectorId);
                            Fat.AddSector(freeSectorId, ChainEnd);
                            // New sector data is appended at the end of the stream.
                            BaseStream.Seek(0, SeekOrigin.End);

                            if (streamOffset + SectorSizeBytes >= bytes.Length)
                            {
                                BaseStream.Write(bytes, streamOffset, bytes.Length - streamOffset);
                                // The last piece is padded with zeros up to 512 bytes. With 1300
                                // bytes and offset 1024, 276 data bytes are written, followed by
                                // 236 zeros.
                                byte[] nullbytes = new byte[512 - bytes.Length + streamOffset];
                                BaseStream.Write(nullbytes, 0, nullbytes.Length);
                            }
                            else
                            {
                                BaseStream.Write(bytes, streamOffset, (Int32)SectorSizeBytes);
                            }

                            streamOffset += (Int32)SectorSizeBytes;
                            sectorIndex = (UInt32)freeSectorId;
                        }
                    } while (streamOffset < bytes.Length);

                }
            }
        }

        /// <summary>
        /// Uses the given FAT and sector size instead of the stored fields, and replaces BaseStream
        /// with the given stream. The initial sectorIndex is never read, because the first pass
        /// goes through the streamOffset == 0 branch.
        /// </summary>
        public void WriteAsNewChain(byte[] bytes, Stream stream, a fat, UInt16 sectorSize)
        {
            BaseStream = stream;
            UInt32 sectorIndex = BaseSector;
            Int32 nextSectorId = 0;
            Int32 streamOffset = 0;

            lock (BaseStream)
            {
                do
                {
                    nextSectorId = fat.GetFreeSector();
                    if (nextSectorId > -1)
                    {
                        // Prepare storage fot the start sector and add new
                        if (streamOffset == 0)
                        {
                            // The first sector claimed becomes the chain start that BaseSector
                            // reports from then on.
                            FirstSector = (UInt32)nextSectorId;
                            fat.SetSector(nextSectorId, ChainEnd);
                        }
                        else
                        {
                            fat.SetSector((Int32)sectorIndex, (UInt32)nextSectorId);
                            fat.SetSector(nextSectorId, ChainEnd);
                        }

                        // Same layout as WriteChain: sector n starts at (n + 1) * sectorSize.
                        BaseStream.Seek((nextSectorId + 1) * sectorSize, SeekOrigin.Begin);

                        // Only the remaining bytes are written when fewer than a full sector are
                        // left.
                        if (streamOffset + sectorSize >= bytes.Length)
                            BaseStream.Write(bytes, streamOffset, bytes.Length - streamOffset);
                        else
                            BaseStream.Write(bytes, streamOffset, sectorSize);
                        streamOffset += sectorSize;

                        sectorIndex = (UInt32)nextSectorId;
                    }
                    else
                    {
                        // Create valid sectors to store the stream
                        nextSectorId = fat.FatSectorsCount();
                        if (streamOffset == 0)
                        {
                            // With no free sector found, the chain start is the next entry index
                            // past the FAT's current count.
                            FirstSector = (UInt32)nextSectorId;
                            fat.SetSector(nextSectorId, ChainEnd);
                        }
                        else
                        {
                            fat.SetSector((Int32)sectorIndex, (UInt32)nextSectorId);
                            fat.SetSector(nextSectorId, ChainEnd);
                        }
                        BaseStream.Seek(0, SeekOrigin.End);

                        if (streamOffset + sectorSize >= bytes.Length)
                        {
                            BaseStream.Write(bytes, streamOffset, bytes.Length - streamOffset);
                            // Pads the final appended sector with zeros up to 512 bytes, as in
                            // WriteChain.
                            byte[] nullbytes = new byte[512 - bytes.Length + streamOffset];
                            BaseStream.Write(nullbytes, 0, nullbytes.Length);
                        }
                        else
                        {
                            BaseStream.Write(bytes, streamOffset, sectorSize);
                        }
                        streamOffset += sectorSize;

                        sectorIndex = (UInt32)nextSectorId;
                    }
                } while (streamOffset < bytes.Length);
            }
        }

        /// <summary>
        /// Returns the array cached at construction itself, so callers share that one array.
        /// </summary>
        public byte[] GetChainBytes()
        {
            return ChainBytes;
        }
    }
}
