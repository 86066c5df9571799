// Stand-in for the outside BinaryFile library: a small replacement written from its callers
// (__main_getimage, __main_app_start). Images are stored one after another in a stream, each as
// its length (a little-endian 32-bit integer) followed by the image file's bytes; this is the
// format of images\phases.dat.
namespace BinaryFile {
	using System.Drawing;
	using System.IO;

	public class BinaryFile {
		private readonly Stream stream;

		// The program passes true for the streams it reads and false for the one it writes; this
		// replacement needs no such flag.
		public BinaryFile(Stream stream, bool reading) {
			this.stream = stream;
		}

		// The number of bytes read into buffer, 0 at the end of the stream.
		public int ReadBytes(byte[] buffer, int count) {
			return stream.Read(buffer, 0, count);
		}

		public void WriteBytes(byte[] buffer, int start, int count) {
			stream.Write(buffer, start, count);
		}

		// The next image stored in the stream.
		public Bitmap RetrieveImage() {
			BinaryReader reader = new BinaryReader(stream);
			return new Bitmap(new MemoryStream(reader.ReadBytes(reader.ReadInt32())));
		}
	}
}
