using System.IO;

namespace VelleLio.Infraestructure.Core
{
    /// <summary>
    /// Uploaded file: a name plus the raw stream, which the caller owns and must close (Dispose).
    /// Named VelleLio.Infraestructure.Core.PostedFile, the name its callers give it.
    /// </summary>
    public class PostedFile
    {
        private string _fileName;
        private Stream _file;

        public PostedFile()
        {
        }

        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        public Stream FileFisic
        {
            get { return _file; }
            set { _file = value; }
        }

        /// <summary>
        /// Copies from the stream's current position to its end; a stream already read yields an
        /// empty file.
        /// </summary>
        public void SaveAs(string path)
        {
            SaveStreamToFile(_file,path);
        }

        /// <summary>
        /// Closes the stream, releasing the uploaded file it may hold open.
        /// </summary>
        public void Dispose()
        {
            if (_file != null)
                _file.Dispose();
        }

        private void SaveStreamToFile(Stream stream, string filename)
        {
            // File.Create overwrites any existing file; the using block closes only the
            // destination, not the source.
            using (Stream destination = File.Create(filename))
                Write(stream, destination);
        }

        private void Write(Stream from, Stream to)
        {
            // Copies byte by byte until ReadByte returns -1 at end of stream.
            for (int current = from.ReadByte(); current != -1; current = from.ReadByte())
            {
                to.WriteByte((byte)current);
            }
        }
    }
}
