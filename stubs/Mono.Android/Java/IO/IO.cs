// Stand-in for Mono.Android's java.io types (no JVM): File and RandomAccessFile work on the real file system.
using System;
using Android.Runtime;

namespace Java.IO {

	[Register ("java/io/IOException", DoNotGenerateAcw=true)]
	public partial class IOException : Java.Lang.Exception {
		public IOException () {}
		public IOException (string message) : base (message) {}
		public IOException (string message, Java.Lang.Throwable cause) : base (message, cause) {}
		protected IOException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[Register ("java/io/FileNotFoundException", DoNotGenerateAcw=true)]
	public partial class FileNotFoundException : IOException {
		public FileNotFoundException () {}
		public FileNotFoundException (string message) : base (message) {}
		protected FileNotFoundException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[Register ("java/io/File", DoNotGenerateAcw=true)]
	public partial class File : Java.Lang.Object {

		readonly string path;

		public File (string pathname)
		{
			path = pathname ?? throw new Java.Lang.NullPointerException ();
		}

		public File (string parent, string child)
		{
			path = parent == null ? child : global::System.IO.Path.Combine (parent, child);
		}

		public File (File parent, string child) : this (parent?.Path, child) {}

		protected File (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public string Path {
			get { return path; }
		}

		public string AbsolutePath {
			get { return global::System.IO.Path.GetFullPath (path); }
		}

		public string Name {
			get { return global::System.IO.Path.GetFileName (path); }
		}

		public string Parent {
			get { return global::System.IO.Path.GetDirectoryName (path); }
		}

		public bool Exists ()
		{
			return global::System.IO.File.Exists (path) || global::System.IO.Directory.Exists (path);
		}

		public bool IsDirectory {
			get { return global::System.IO.Directory.Exists (path); }
		}

		public bool IsFile {
			get { return global::System.IO.File.Exists (path); }
		}

		public long Length ()
		{
			return IsFile ? new global::System.IO.FileInfo (path).Length : 0;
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

		public bool Mkdirs ()
		{
			if (Exists ())
				return false;
			global::System.IO.Directory.CreateDirectory (path);
			return true;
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

		protected RandomAccessFile (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public Java.Nio.Channels.FileChannel Channel {
			get { return channel ?? (channel = new Java.Nio.Channels.FileChannel (stream)); }
		}

		public long Length ()
		{
			return stream.Length;
		}

		public void Close ()
		{
			channel?.Close ();
			stream.Dispose ();
		}
	}
}
