// Stand-in for Mono.Android's Android.Runtime.JavaList/JavaArray/JavaCollection (no JVM): managed collections behind a peer handle.
using System;
using System.Collections;
using System.Collections.Generic;
using Java.Interop;

namespace Android.Runtime {

	[Register ("java/util/ArrayList", DoNotGenerateAcw=true)]
	public class JavaList<T> : Java.Lang.Object, IList<T>, IList {

		readonly List<T> items = new List<T> ();

		public JavaList () {}

		public JavaList (IEnumerable<T> items)
		{
			if (items != null)
				this.items.AddRange (items);
		}

		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			var o = PeerTable.Lookup (handle);
			if (transfer == JniHandleOwnership.TransferLocalRef)
				PeerTable.DeleteLocal (handle);
			// Gives null when the handle names no managed IList<T>, where Mono.Android wraps any
			// Java list handle.
			return o as IList<T>;
		}

		public static IntPtr ToLocalJniHandle (IList<T> items)
		{
			if (items == null)
				return IntPtr.Zero;
			if (items is JavaList<T> j)
				return j.Handle;
			return PeerTable.NewLocal (new JavaList<T> (items));
		}

		public T this [int index] {
			get { return items [index]; }
			set { items [index] = value; }
		}

		object IList.this [int index] {
			get { return items [index]; }
			set { items [index] = (T) value; }
		}

		public int Count {
			get { return items.Count; }
		}

		public bool IsReadOnly {
			get { return false; }
		}

		bool IList.IsFixedSize {
			get { return false; }
		}

		bool ICollection.IsSynchronized {
			get { return false; }
		}

		object ICollection.SyncRoot {
			get { return items; }
		}

		public void Add (T item) { items.Add (item); }
		int IList.Add (object value) { items.Add ((T) value); return items.Count - 1; }
		public void Clear () { items.Clear (); }
		public bool Contains (T item) { return items.Contains (item); }
		bool IList.Contains (object value) { return value is T t && items.Contains (t); }
		public void CopyTo (T[] array, int arrayIndex) { items.CopyTo (array, arrayIndex); }
		void ICollection.CopyTo (Array array, int index) { ((ICollection) items).CopyTo (array, index); }
		public IEnumerator<T> GetEnumerator () { return items.GetEnumerator (); }
		IEnumerator IEnumerable.GetEnumerator () { return items.GetEnumerator (); }
		public int IndexOf (T item) { return items.IndexOf (item); }
		int IList.IndexOf (object value) { return value is T t ? items.IndexOf (t) : -1; }
		public void Insert (int index, T item) { items.Insert (index, item); }
		void IList.Insert (int index, object value) { items.Insert (index, (T) value); }
		public bool Remove (T item) { return items.Remove (item); }
		void IList.Remove (object value) { if (value is T t) items.Remove (t); }
		public void RemoveAt (int index) { items.RemoveAt (index); }
	}

	public static class JavaArray<T> {

		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			var o = PeerTable.Lookup (handle);
			if (transfer == JniHandleOwnership.TransferLocalRef)
				PeerTable.DeleteLocal (handle);
			// A stored array comes back as a copy, so writes to the result never reach the array
			// behind the handle, unlike Mono.Android's wrapper over the Java array.
			return o is T[] a ? (IList<T>) a.Clone () : o as IList<T>;
		}

		public static IntPtr ToLocalJniHandle (IList<T> value)
		{
			if (value == null)
				return IntPtr.Zero;
			var a = new T [value.Count];
			value.CopyTo (a, 0);
			return PeerTable.NewLocal (a);
		}
	}

	public static class JavaCollection<T> {

		public static ICollection<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			var o = PeerTable.Lookup (handle);
			if (transfer == JniHandleOwnership.TransferLocalRef)
				PeerTable.DeleteLocal (handle);
			return o as ICollection<T>;
		}
	}
}
