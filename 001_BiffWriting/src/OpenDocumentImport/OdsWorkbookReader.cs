/*
 * Imports an OpenDocument spreadsheet archive into an XLSWorkBook. The constructor extracts the
 * whole archive to a temporary folder after checking that every entry path resolves inside it.
 * ReadWorkbook then loads content.xml, registers the namespace prefixes, and walks each table
 * through ReadTable, ReadRow and ReadCell, which expand repeated rows and cells into consecutive
 * indices. Dispose, or else the finalizer, deletes the folder and any temporary archive copy.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using Bytescout.XLS;

namespace OpenDocumentImport
{
	internal class OdsWorkbookReader : IDisposable
	{
		private string extractDirectory;
		private string tempArchivePath;
		private XmlNamespaceManager namespaceManager;
		private Dictionary<string, CellFormat> cellFormats;
		/// <summary>
		/// A FileStream is unzipped from its file path. Any other stream is first written to a
		/// temporary file, and only that case sets tempArchivePath.
		/// </summary>
		public OdsWorkbookReader(Stream stream)
		{
			// GetTempFileName creates an empty file. It is deleted so the unique name can be used
			// as the extraction folder.
			this.extractDirectory = Path.GetTempFileName();
			File.Delete(this.extractDirectory);
			Ionic.Zip.ZipFile zipFile;
			if(stream is FileStream)
			{
				zipFile = Ionic.Zip.ZipFile.Read(((FileStream)stream).Name);
				OdsWorkbookReader.CheckEntryPaths(zipFile, this.extractDirectory);
				zipFile.ExtractAll(this.extractDirectory);
				return;
			}
			// Reads the whole stream into memory, so the stream must support Length.
			byte[] array = new byte[stream.Length];
			stream.Read(array, 0, (int)stream.Length);
			this.tempArchivePath = Path.GetTempFileName();
			FileStream fileStream = new FileStream(this.tempArchivePath, FileMode.Open, FileAccess.ReadWrite);
			fileStream.Write(array, 0, (int)stream.Length);
			fileStream.Close();
			zipFile = Ionic.Zip.ZipFile.Read(fileStream.Name);
			OdsWorkbookReader.CheckEntryPaths(zipFile, this.extractDirectory);
			zipFile.ExtractAll(this.extractDirectory);
		}

		/// <summary>
		/// Resolves each entry's full path against the folder, which has a trailing separator, and
		/// throws InvalidDataException for any path that does not start with it. ExtractAll runs
		/// only after every entry has passed this check.
		/// </summary>
		private static void CheckEntryPaths(Ionic.Zip.ZipFile zipFile, string directory)
		{
			string basePath = Path.GetFullPath(directory).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
			foreach(Ionic.Zip.ZipEntry entry in zipFile)
			{
				string target = Path.GetFullPath(Path.Combine(basePath, entry.FileName));
				if(!target.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
				{
					throw new InvalidDataException("Archive entry lies outside the extraction folder: " + entry.FileName);
				}
			}
		}

        /// <summary>
        /// Must run after the constructor has extracted the archive. It sets namespaceManager,
        /// which the table, row and cell readers depend on.
        /// </summary>
        public XLSWorkBook ReadWorkbook()
		{
			XLSWorkBook iXLSWorkBook = new XLSWorkBook();
			XmlDocument xmlDocument = new XmlDocument();
			// With no resolver, loading the XML does not fetch external DTDs or entities.
			xmlDocument.XmlResolver = null;
			// The path is joined with a backslash, and the stream is closed only after all tables
			// have been read.
			FileStream fileStream = new FileStream(this.extractDirectory + "\\content.xml", FileMode.Open, FileAccess.Read);
			xmlDocument.Load(fileStream);
			this.cellFormats = new Dictionary<string, CellFormat>();
			this.namespaceManager = new XmlNamespaceManager(xmlDocument.NameTable);
			this.namespaceManager.AddNamespace("office", "urn:oasis:names:tc:opendocument:xmlns:office:1.0");
			this.namespaceManager.AddNamespace("style", "urn:oasis:names:tc:opendocument:xmlns:style:1.0");
			this.namespaceManager.AddNamespace("text", "urn:oasis:names:tc:opendocument:xmlns:text:1.0");
			this.namespaceManager.AddNamespace("table", "urn:oasis:names:tc:opendocument:xmlns:table:1.0");
			this.namespaceManager.AddNamespace("draw", "urn:oasis:names:tc:opendocument:xmlns:drawing:1.0");
			this.namespaceManager.AddNamespace("fo", "urn:oasis:names:tc:opendocument:xmlns:xsl-fo-compatible:1.0");
			this.namespaceManager.AddNamespace("xlink", "http://www.w3.org/1999/xlink");
			this.namespaceManager.AddNamespace("dc", "http://purl.org/dc/elements/1.1/");
			this.namespaceManager.AddNamespace("meta", "urn:oasis:names:tc:opendocument:xmlns:meta:1.0");
			this.namespaceManager.AddNamespace("number", "urn:oasis:names:tc:opendocument:xmlns:datastyle:1.0");
			this.namespaceManager.AddNamespace("svg", "urn:oasis:names:tc:opendocument:xmlns:svg-compatible:1.0");
			this.namespaceManager.AddNamespace("dr3d", "urn:oasis:names:tc:opendocument:xmlns:chart:1.0");
			this.namespaceManager.AddNamespace("math", "http://www.w3.org/1998/Math/MathML");
			this.namespaceManager.AddNamespace("form", "urn:oasis:names:tc:opendocument:xmlns:form:1.0");
			this.namespaceManager.AddNamespace("script", "urn:oasis:names:tc:opendocument:xmlns:script:1.0");
			this.namespaceManager.AddNamespace("ooo", "http://openoffice.org/2004/office");
			this.namespaceManager.AddNamespace("ooow", "http://openoffice.org/2004/writer");
			this.namespaceManager.AddNamespace("oooc", "http://openoffice.org/2004/calc");
			this.namespaceManager.AddNamespace("dom", "http://www.w3.org/2001/xml-events");
			this.namespaceManager.AddNamespace("xforms", "http://www.w3.org/2002/xforms");
			this.namespaceManager.AddNamespace("xsd", "http://www.w3.org/2001/XMLSchema");
			this.namespaceManager.AddNamespace("xsi", "http://www.w3.org/2001/XMLSchema-instance");
			this.namespaceManager.AddNamespace("manifest", "urn:oasis:names:tc:opendocument:xmlns:manifest:1.0");
			this.namespaceManager.AddNamespace("chart", "urn:oasis:names:tc:opendocument:xmlns:chart:1.0");

            this.ReadStyles(xmlDocument["office:document-content"]["office:automatic-styles"]);

			// Matches elements by the literal prefixed name "table:table", so it relies on the
			// document using that prefix.
			XmlNodeList elementsByTagName = xmlDocument.GetElementsByTagName("table:table");
			foreach(XmlNode xmlNode in elementsByTagName)
			{
				// Each table becomes a new worksheet named by table:name. The newly added sheet is
				// the last one in the collection.
				iXLSWorkBook.Worksheets.Add(xmlNode.Attributes["table:name"].Value);
				this.ReadTable(xmlNode, iXLSWorkBook.Worksheets[iXLSWorkBook.Worksheets.Count - 1]);
			}
			fileStream.Close();
			return iXLSWorkBook;
		}

        private void ReadStyles(XmlNode iXmlNode)
		{
			XmlNodeList childNodes = iXmlNode.ChildNodes;
			foreach(XmlNode xmlNode in childNodes)
			{
				if(xmlNode.Attributes["style:family"] != null && xmlNode.Attributes["style:family"].Value == "table-cell")
				{
				}
			}
		}

        private void ReadCellStyle(XmlNode iXmlNode, XLSWorkBook iXLSWorkBook)
		{
			new FontModel.FontDescriptor();
			foreach(XmlAttribute xmlAttribute in iXmlNode.Attributes)
			{
				if(xmlAttribute.Name != null)
				{
					if(z.FontPropertyCache.AttributeIndices == null)
					{
						Dictionary<string, int> dictionary = new Dictionary<string, int>(11);
						dictionary.Add("fo:color", 0);
						dictionary.Add("style:font-name", 1);
						dictionary.Add("style:font-name-asian", 2);
						dictionary.Add("style:font-name-complex", 3);
						dictionary.Add("fo:font-size", 4);
						dictionary.Add("style:font-size-asian", 5);
						dictionary.Add("style:font-size-complex", 6);
						dictionary.Add("style:font-style-name", 7);
						dictionary.Add("style:font-style-name-asian", 8);
						dictionary.Add("style:font-style-name-complex", 9);
						dictionary.Add("style:text-underline-style", 10);
						z.FontPropertyCache.AttributeIndices=dictionary;
					}
					int nNum;
					if(z.FontPropertyCache.AttributeIndices.TryGetValue(xmlAttribute.Name, out nNum))
					{
						switch(nNum)
						{
						case 0:
							break;
						case 1:
							break;
						case 2:
							break;
						case 3:
							break;
						case 4:
							break;
						case 5:
							break;
						case 6:
							break;
						case 7:
							break;
						case 8:
							break;
						case 9:
							break;
						case 10:
							break;
						}
					}
				}
			}
		}

        /// <summary>
        /// Row indices count from 0 in document order. A row with number-rows-repeated="3" reached
        /// at index 2 fills rows 2, 3 and 4 with the same content, and int.Parse throws on a
        /// non-numeric count.
        /// </summary>
        private void ReadTable(XmlNode iXmlNode, Worksheet iWorksheet)
		{
			XmlNodeList xmlNodeList = iXmlNode.SelectNodes("child::table:table-row", this.namespaceManager);
			int num = 0;
			for(int i = 0; i < xmlNodeList.Count; i++)
			{
				XmlAttribute xmlAttribute = xmlNodeList[i].Attributes["table:number-rows-repeated"];
				if(xmlAttribute == null)
				{
					this.ReadRow(xmlNodeList[i], num, iWorksheet);
					num++;
				}
				else
				{
					int num2 = int.Parse(xmlAttribute.Value);
					for(int j = 0; j < num2; j++)
					{
						this.ReadRow(xmlNodeList[i], num, iWorksheet);
						num++;
					}
				}
			}
		}

        /// <summary>
        /// Same expansion for columns: number-columns-repeated copies one cell node into that many
        /// consecutive columns.
        /// </summary>
        private void ReadRow(XmlNode iXmlNode, int nRow, Worksheet iWorksheet)
		{
			XmlNodeList xmlNodeList = iXmlNode.SelectNodes("child::table:table-cell", this.namespaceManager);
			int num2 = 0;
			for(int i = 0; i < xmlNodeList.Count; i++)
			{
				XmlAttribute xmlAttribute = xmlNodeList[i].Attributes["table:number-columns-repeated"];
				if(xmlAttribute == null)
				{
					this.ReadCell(xmlNodeList[i], nRow, num2, iWorksheet);
					num2++;
				}
				else
				{
					int num3 = int.Parse(xmlAttribute.Value);
					for(int j = 0; j < num3; j++)
					{
						this.ReadCell(xmlNodeList[i], nRow, num2, iWorksheet);
						num2++;
					}
				}
			}
		}

        /// <summary>
        /// Every value is stored as text. String cells take the first text:p paragraph, and other
        /// typed cells or untyped cells take the office:value attribute. A string cell with no
        /// paragraph, or a typed cell with no office:value, is left unset.
        /// </summary>
        private void ReadCell(XmlNode iXmlNode, int nRow, int nColumn, Worksheet iWorksheet)
		{
			XmlAttribute xmlAttribute = iXmlNode.Attributes["office:value-type"];
			XmlAttribute xmlAttribute2 = iXmlNode.Attributes["office:value"];
			if(xmlAttribute != null)
			{
				string value;
				if((value = xmlAttribute.Value) != null && value == "string")
                {
					XmlNode xmlNode = iXmlNode.SelectSingleNode("text:p", this.namespaceManager);
					if(xmlNode != null)
					{
						iWorksheet.Cell(nRow, nColumn).Value = xmlNode.InnerText;
						return;
					}
				}
				else
					if(xmlAttribute2 != null)
					{
						iWorksheet.Cell(nRow, nColumn).Value = xmlAttribute2.Value;
						return;
					}
			}
			else
				if(xmlAttribute2 != null)
				{
					iWorksheet.Cell(nRow, nColumn).Value = xmlAttribute2.Value;
				}
		}

		/// <summary>
		/// Repeats the Dispose cleanup for readers that were never disposed. The existence checks
		/// make a second run do nothing, and a null tempArchivePath is skipped.
		/// </summary>
		~OdsWorkbookReader()
		{
			if(Directory.Exists(this.extractDirectory))
			{
				Directory.Delete(this.extractDirectory, true);
			}
			if(File.Exists(this.tempArchivePath))
			{
				File.Delete(this.tempArchivePath);
			}
		}

		/// <summary>
		/// Deletes the extraction folder recursively and the temporary archive copy, if either
		/// exists.
		/// </summary>
		public void Dispose()
		{
			if(Directory.Exists(this.extractDirectory))
			{
				Directory.Delete(this.extractDirectory, true);
			}
			if(File.Exists(this.tempArchivePath))
			{
				File.Delete(this.tempArchivePath);
			}
		}
	}
}
