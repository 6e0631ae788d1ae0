/*
 * Writes and reads GZip-compressed files. Compression streams a source into a newly created file.
 * Decompression either writes the unpacked bytes to another file, returns them in a MemoryStream,
 * or hands the open decompression stream to a callback while the file is still open. Copying goes
 * through CopyStream in 32 KB chunks.
 */
using System.IO;
using System.IO.Compression;

namespace TorraVex
{
    public static class coFile
    {
        #region Delegates

        /// <summary>
        /// The stream passed in is valid only during the call; it is disposed with the file once
        /// the callback returns.
        /// </summary>
        public delegate void LoadStreamProc(Stream str);

        #endregion

        #region Functions

        /// <summary>
        /// File.Create overwrites an existing file; InStream is read from its current position, so
        /// a stream already read to its end yields an archive with no content.
        /// </summary>
        public static void Compress(System.IO.Stream InStream, string Filename)
        {
            using (FileStream outFile = System.IO.File.Create(Filename))
            {
                // The GZipStream is disposed before the file, so the last compressed block and the
                // GZip trailer reach the file.
                using (GZipStream Compress = new GZipStream(outFile, CompressionMode.Compress))
                {
                    CopyStream(InStream, Compress);
                }
            }
        }

        public static void Compress(MemoryStream InFile, string Filename)
        {
            using (FileStream outFile = System.IO.File.Create(Filename))
            {
                using (GZipStream Compress = new GZipStream(outFile, CompressionMode.Compress))
                {
                    // WriteTo writes the whole buffer whatever the stream's Position is, unlike
                    // the Stream overload.
                    InFile.WriteTo(Compress);
                }
            }
        }

        public static void DecompressToFile(string InFilename, string OutFilename)
        {
            FileInfo fi = new FileInfo(InFilename);
            DecompressToFile(fi, OutFilename);
        }
        
        public static void DecompressToFile(FileInfo fi, string OutFilename)
        {
            // Get the stream of the source file.
            using (FileStream inFile = fi.OpenRead())
            {
                // Create the decompressed file.
                using (FileStream outFile = File.Create(OutFilename))
                {
                    // Disposal runs inside out: first the GZip reader, then the output file, then
                    // the input file.
                    using (GZipStream Decompress = new GZipStream(inFile, CompressionMode.Decompress))
                    {
                        CopyStream(Decompress, outFile);
                    }
                }
            }
        }

        public static MemoryStream Decompress(string InFilename)
        {
            FileInfo fi = new FileInfo(InFilename);
            return Decompress(fi);
        }
        
        public static MemoryStream Decompress(FileInfo fi)
        {
            // Get the stream of the source file.
            using (FileStream inFile = fi.OpenRead())
            {
                using (GZipStream Decompress = new GZipStream(inFile, CompressionMode.Decompress))
                {
                    // After copying, the returned stream's Position is at its end, so callers must
                    // seek back to 0 before reading it.
                    MemoryStream m = new MemoryStream();
                    CopyStream(Decompress, m);
                    return m;
                }
            }
        }

        public static void Decompress(string InFilename, LoadStreamProc Proc)
        {
            FileInfo fi = new FileInfo(InFilename);
            Decompress(fi, Proc);
        }
        
        public static void Decompress(FileInfo fi, LoadStreamProc Proc)
        {
            // Get the stream of the source file.
            using (FileStream inFile = fi.OpenRead())
            {
                using (GZipStream Decompress = new GZipStream(inFile, CompressionMode.Decompress))
                {
                    // Proc has to finish reading before it returns, because both streams are
                    // closed right after.
                    Proc(Decompress);
                }
            }
        }

        public static void CopyStream(Stream input, Stream output)
        {
            byte[] b = new byte[0x8000];
            int r;
            // A Read of 0 marks the end; each pass writes only the r bytes actually read, which
            // can be fewer than the buffer size.
            while ((r = input.Read(b, 0, b.Length)) > 0)
                output.Write(b, 0, r);
        }
        
        #endregion

    }
}
