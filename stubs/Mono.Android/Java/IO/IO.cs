// Stand-in for Mono.Android's java.io types (no JVM): File and RandomAccessFile work on the real file system.
using System;
using Android.Runtime;

namespace Java.IO {

	[Register ("java/io/IOException", DoNotGenerateAcw=true)]
	public partial class IOException : Java.Lang.Exception {
		public IOException (string message) : base (message) {}
	}

	[Register ("java/io/FileNotFoundException", DoNotGenerateAcw=true)]
	public partial class FileNotFoundException : IOException {
		public FileNotFoundException (string message) : base (message) {}
	}

	[Register ("java/io/File", DoNotGenerateAcw=true)]
	public partial class File : Java.Lang.Object {

		readonly string path;

		public File (string parent, string child)
		{
			path = parent == null ? child : global::System.IO.Path.Combine (parent, child);
		}

		public string Path {
			get { return path; }
		}

		public string AbsolutePath {
			get { return global::System.IO.Path.GetFullPath (path); }
		}

		public bool Delete ()
		{
			try {
				if (global::System.IO.File.Exists (path)) {
					global::System.IO.File.Delete (path);
					return true;
				}
				if (global::System.IO.Directory.Exists (path)) {
					global::System.IO.Directory.Delete (path);
					return true;
				}
			} catch (global::System.IO.IOException) {
			} catch (UnauthorizedAccessException) {
			}
			return false;
		}

		public override string ToString ()
		{
			return path;
		}
	}

	[Register ("java/io/RandomAccessFile", DoNotGenerateAcw=true)]
	public partial class RandomAccessFile : Java.Lang.Object {

		readonly global::System.IO.FileStream stream;
		Java.Nio.Channels.FileChannel channel;

		public RandomAccessFile (File file, string mode) : this (file?.Path, mode) {}

		public RandomAccessFile (string name, string mode)
		{
			// Any mode containing "w" opens for writing and every other string opens read-only,
			// where Java rejects modes other than r, rw, rws and rwd with
			// IllegalArgumentException.
			bool write = mode != null && mode.Contains ("w");
			try {
				stream = new global::System.IO.FileStream (name,
					write ? global::System.IO.FileMode.OpenOrCreate : global::System.IO.FileMode.Open,
					write ? global::System.IO.FileAccess.ReadWrite : global::System.IO.FileAccess.Read,
					global::System.IO.FileShare.ReadWrite | global::System.IO.FileShare.Delete);
			} catch (global::System.Exception e) when (e is global::System.IO.IOException || e is UnauthorizedAccessException) {
				throw new FileNotFoundException (name + ": " + e.Message);
			}
		}

		public Java.Nio.Channels.FileChannel Channel {
			get { return channel ?? (channel = new Java.Nio.Channels.FileChannel (stream)); }
		}

		public void Close ()
		{
			channel?.Close ();
			stream.Dispose ();
		}
	}
}
