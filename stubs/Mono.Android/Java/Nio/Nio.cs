// Stand-in for Mono.Android's java.nio buffers and file channel (no JVM): a mapped buffer reads and writes the real file.
using System;
using Android.Runtime;

namespace Java.Nio {

	[Register ("java/nio/Buffer", DoNotGenerateAcw=true)]
	public abstract partial class Buffer : Java.Lang.Object {

		int position;

		protected Buffer (int capacity)
		{
			Capacity = capacity;
			Limit = capacity;
		}

		public int Capacity { get; }

		public int Limit { get; private set; }

		public int Position ()
		{
			return position;
		}

		public Buffer Position (int newPosition)
		{
			if (newPosition < 0 || newPosition > Limit)
				throw new Java.Lang.IllegalArgumentException ();
			position = newPosition;
			return this;
		}
	}

	[Register ("java/nio/ByteBuffer", DoNotGenerateAcw=true)]
	public partial class ByteBuffer : Buffer {

		internal readonly byte[] bytes;

		internal ByteBuffer (int capacity) : base (capacity)
		{
			bytes = new byte [capacity];
		}

		public ByteBuffer Put (byte[] src)
		{
			// Too little room throws ArgumentException from Array.Copy, where Java throws
			// BufferOverflowException here and BufferUnderflowException in Get.
			global::System.Array.Copy (src, 0, bytes, Position (), src.Length);
			Position (Position () + src.Length);
			return this;
		}

		public ByteBuffer Get (byte[] dst)
		{
			global::System.Array.Copy (bytes, Position (), dst, 0, dst.Length);
			Position (Position () + dst.Length);
			return this;
		}
	}

	[Register ("java/nio/MappedByteBuffer", DoNotGenerateAcw=true)]
	public partial class MappedByteBuffer : ByteBuffer {

		readonly global::System.IO.FileStream stream;
		readonly long offset;

		/// <summary>
		/// The file's bytes are copied in once, and later writes reach the file only through Force
		/// or the channel's Close, unlike a real mapping, which shares its pages with the file.
		/// </summary>
		internal MappedByteBuffer (global::System.IO.FileStream stream, long offset, int size) : base (size)
		{
			this.stream = stream;
			this.offset = offset;
			if (stream.Length < offset + size)
				stream.SetLength (offset + size);
			stream.Position = offset;
			int read = 0;
			while (read < size) {
				int n = stream.Read (bytes, read, size - read);
				if (n <= 0)
					break;
				read += n;
			}
		}

		// Writes the buffer's bytes back to the mapped file region.
		public MappedByteBuffer Force ()
		{
			if (stream != null && stream.CanWrite) {
				stream.Position = offset;
				stream.Write (bytes, 0, bytes.Length);
				stream.Flush ();
			}
			return this;
		}
	}
}

namespace Java.Nio.Channels {

	[Register ("java/nio/channels/FileChannel", DoNotGenerateAcw=true)]
	public partial class FileChannel : Java.Lang.Object {

		readonly global::System.IO.FileStream stream;
		readonly global::System.Collections.Generic.List<MappedByteBuffer> maps = new global::System.Collections.Generic.List<MappedByteBuffer> ();

		internal FileChannel (global::System.IO.FileStream stream)
		{
			this.stream = stream;
		}

		[Register ("java/nio/channels/FileChannel$MapMode", DoNotGenerateAcw=true)]
		public partial class MapMode : Java.Lang.Object {

			MapMode (string name) { Name = name; }

			internal string Name { get; }

			public static MapMode ReadWrite { get; } = new MapMode ("READ_WRITE");

			public override string ToString () { return Name; }
		}

		public bool IsOpen { get; private set; } = true;

		public MappedByteBuffer Map (MapMode mode, long position, long size)
		{
			if (!IsOpen)
				throw new Java.IO.IOException ("Channel closed");
			var m = new MappedByteBuffer (stream, position, checked ((int) size));
			if (mode == MapMode.ReadWrite)
				maps.Add (m);
			return m;
		}

		public void Close ()
		{
			if (!IsOpen)
				return;
			foreach (var m in maps)
				m.Force ();
			maps.Clear ();
			IsOpen = false;
		}
	}
}
