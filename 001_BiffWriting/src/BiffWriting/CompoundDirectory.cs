using System;
using System.Collections.Generic;
using System.IO;

using Bytescout.XLS.Constants;

namespace BiffWriting
{
	#region CompoundDirectory
	/// <summary>
	/// Directory of a compound document.
	/// </summary>
	internal class CompoundDirectory : CompoundFileStream
	{
		#region Public members

		internal List<cls_DirEntry> Entries;

		//------------------------------------------------------------------------------

		/** Default constructor
		*/
		public CompoundDirectory()
		{
			Entries = new List<cls_DirEntry>();
			cls_DirEntry Entry = new cls_DirEntry();
			Entry.m_EntryName = "Root Entry";
			Entry.m_EntryType = Bytescout.XLS.Constants.STGTY.STGTY_ROOT;
			Entries.Add(Entry);
		}

		//------------------------------------------------------------------------------

		/** Constructor to access existing file
		* @p FileStream Valid access to valid file
		*/
		public CompoundDirectory( Stream FileStream, cls_MSAT FAT,
			uint SectorSize, uint StartSector ) : base( FileStream, (SectorAllocationTable) FAT, SectorSize, StartSector )
		{
			Entries = new List<cls_DirEntry>();

			// Each directory entry takes 128 bytes; any bytes left over past the last whole entry
			// still start an entry.
			for( int i = 0; i < ChainBytes.Length; i += 128 )
			{
				Entries.Add( new cls_DirEntry( ChainBytes, i ) );
			}

			// Initialize objects
			foreach( cls_DirEntry Entry in Entries )
			{
				// uint.MaxValue marks a missing link, so no entry is looked up for it.
				if( Entry.ChildSid != uint.MaxValue )
				{
					Entry.Child = EntryAt( Entry.ChildSid );
				}

				if( Entry.LeftSiblingSid != uint.MaxValue )
				{
					Entry.LeftSibling = EntryAt( Entry.LeftSiblingSid );
				}

				if( Entry.RightSiblingSid != uint.MaxValue )
				{
					Entry.RightSibling = EntryAt( Entry.RightSiblingSid );
				}
			}
		}

		//------------------------------------------------------------------------------

		/** Returns directory entry with specified SID, if it exists in directory
		*/
		private cls_DirEntry EntryAt( long Sid )
		{
			// A link to a SID past the loaded entries is treated as a malformed file rather than
			// left unresolved.
			if( Sid < 0 || Sid >= Entries.Count )
				throw new System.FormatException( "Directory entry reference is out of range" );

			return Entries[ (int) Sid ];
		}

		//------------------------------------------------------------------------------

		/** Returns directory entry of a stream inside storage with specified name
		*/
		internal cls_DirEntry FindEntry( string StreamName )
		{
			foreach( cls_DirEntry Entry in Entries )
			{
				if( Entry.EntryName == StreamName )
				{
					return Entry;
				}
			}
			return null;
		}

		//------------------------------------------------------------------------------

		/** Returns Excel file entry. Tries Excel 97+ version first, then Excel 5+. */
		public cls_DirEntry FindWorkbookEntry()
		{
			// Tries the names in a fixed order and takes the first entry that matches; name
			// matching is case-sensitive.
			cls_DirEntry Entry = FindEntry( "Workbook" );

			if( Entry == null )
				Entry = FindEntry( "Book" );

			if( Entry == null )
				Entry = FindEntry( "WORKBOOK" );

			if( Entry == null )
				throw new FileNotFoundException( "Oops! Neither stream 'Workbook' nor 'Book' was found in file" );

			// Only a stream entry holds workbook data, so a storage with the same name is
			// rejected.
			if( Entry.EntryType != Bytescout.XLS.Constants.STGTY.STGTY_STREAM )
				throw new System.FormatException( "Oops! Workbook directory entry is not a Stream" );

			return Entry;
		}

		//------------------------------------------------------------------------------

		/// <summary>
		/// Returns Root entry object.
		/// </summary>
		internal cls_DirEntry RootEntry
		{
			get
			{
				// Returns the entry at SID 0, or null when the directory holds no entries.
				foreach( cls_DirEntry Entry in Entries )
				{
					return Entry;
				}
				return null;
			}
		}

		//------------------------------------------------------------------------------

		/** Appends Directory Entry to directory tree and returns its index.
		* @param ChildObj Storage or stream for Child
		* @param Name name of storage/stream
		* @param Type type of directory entry
		* @returns index of entry in d. ir. tree
		*/
		public int AddEntry( CompoundFileStream ChildObj, string Name, Bytescout.XLS.Constants.STGTY Type )
		{
			cls_DirEntry Entry = new cls_DirEntry();
			Entry.m_Child = ChildObj;
			Entry.m_EntryName = Name;
			Entry.m_EntryType = Type;
			// The first entry added is the root's child; each later one is linked as the right
			// sibling of the entry that is last before the add, so added entries form one chain
			// under the root (a root entry has no siblings).
			if( Entries.Count == 1 )
				Entries[ 0 ].m_ChildSid = 1;
			else
				Entries[ Entries.Count - 1 ].m_RightSiblingSid = Entries.Count;
			Entries.Add( Entry );

			return Entries.Count - 1;
		}

		//------------------------------------------------------------------------------

		/** Returns all data as array (for Root Entry only)
		*/
		public byte[] ReadWorkbookBytes()
		{
			Stream FileStream = BaseStream;
			SectorAllocationTable FAT = (SectorAllocationTable) Fat;
			uint Sector = (uint) RootEntry.StreamFirstSector;

			uint PrevSector = 0;
			HashSet<uint> VisitedSectors = new HashSet<uint>();

			// Each read takes at most one block; when the root stream is shorter than a block,
			// only its size is read from each sector.
			int BytesRead = (long)RootEntry.StreamSize < SectorSizeBytes ? (int)RootEntry.StreamSize : SectorSizeBytes;
			byte[] SectorData = new byte[ BytesRead ];

			using( MemoryStream out_Stream = new MemoryStream( SectorSizeBytes * 8 ) )
			{
				lock( FileStream )
				{
					do
					{
						// A sector seen twice means the chain loops, so reading stops with an
						// error instead of running forever.
						if( !VisitedSectors.Add( Sector ) )
							throw new System.FormatException( "Sector chain of root entry is circular" );

						if( PrevSector == 0 || Sector - PrevSector != 1 )
						{
							// Sector N lives at byte offset (N + 1) * block size, because the
							// header fills the first block; with 512-byte blocks, sector 3 starts
							// at 2048. The seek is skipped when this sector directly follows the
							// previous one.
							FileStream.Seek( ( Sector + 1 ) * SectorSizeBytes, SeekOrigin.Begin );
						}
						PrevSector = Sector;

						FileStream.Read( SectorData, 0, BytesRead );
						out_Stream.Write( SectorData, 0, BytesRead );

						Sector = FAT.GetNextSector( Sector );

					} while( Sector != 0xFFFFFFFE );
				}

				byte[] Result = out_Stream.ToArray();
				out_Stream.Close();

				return Result;
			}
		}

		#endregion
	}

	#endregion
}
