// Stand-in for Mono.Android's JNIEnv (no JVM): strings and arrays handed to Java live in a local table; Java calls answer their default.
using System;
using System.Collections.Generic;
using System.Linq;
using Java.Interop;

namespace Android.Runtime {

	public static unsafe class JNIEnv {

		public static IntPtr NewString (string text)
		{
			return PeerTable.NewLocal (text);
		}

		public static string GetString (IntPtr value, JniHandleOwnership transfer)
		{
			var o = PeerTable.Lookup (value);
			if (transfer == JniHandleOwnership.TransferLocalRef)
				PeerTable.DeleteLocal (value);
			return o as string ?? (o as Java.Lang.String)?.ToString ();
		}

		public static void DeleteLocalRef (IntPtr jobject)
		{
			PeerTable.DeleteLocal (jobject);
		}

		/// <summary>
		/// Hands back the same handle, and DeleteGlobalRef does nothing, where JNI creates and
		/// frees a separate global reference.
		/// </summary>
		public static IntPtr NewGlobalRef (IntPtr jobject)
		{
			return jobject;
		}

		public static void DeleteGlobalRef (IntPtr jobject)
		{
		}

		/// <summary>
		/// Gives a new, unrelated handle on each call instead of the object's class.
		/// </summary>
		public static IntPtr GetObjectClass (IntPtr jobject)
		{
			return PeerTable.NewHandle ();
		}

		/// <summary>
		/// Answers true for any pair, where JNI checks the object's class.
		/// </summary>
		public static bool IsInstanceOf (IntPtr obj, IntPtr clazz)
		{
			return true;
		}

		public static string GetClassNameFromInstance (IntPtr jobject)
		{
			var o = PeerTable.Lookup (jobject);
			return o == null ? "java/lang/Object" : GetJniName (o.GetType ());
		}

		public static string GetJniName (Type type)
		{
			for (var t = type; t != null; t = t.BaseType) {
				var r = (RegisterAttribute) Attribute.GetCustomAttribute (t, typeof (RegisterAttribute), false);
				if (r != null)
					return r.Name;
			}
			return "java/lang/Object";
		}

		public static IntPtr GetMethodID (IntPtr kls, string name, string signature)
		{
			return PeerTable.NewHandle ();
		}

		public static IntPtr ToLocalJniHandle (IJavaObject value)
		{
			return value == null ? IntPtr.Zero : value.Handle;
		}

		public static IntPtr StartCreateInstance (string jniClassName, string constructorSignature, params JValue[] constructorParameters)
		{
			return PeerTable.NewHandle ();
		}

		public static void FinishCreateInstance (IntPtr instance, string constructorSignature, params JValue[] constructorParameters)
		{
		}

		public static IntPtr NewArray<T> (T[] array)
		{
			return PeerTable.NewLocal (array?.Clone ());
		}

		public static void CopyArray<T> (IntPtr src, T[] dest)
		{
			if (PeerTable.Lookup (src) is T[] a && dest != null)
				Array.Copy (a, dest, Math.Min (a.Length, dest.Length));
		}

		public static void CopyArray<T> (T[] src, IntPtr dest)
		{
			if (PeerTable.Lookup (dest) is T[] a && src != null)
				Array.Copy (src, a, Math.Min (a.Length, src.Length));
		}

		public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type = null)
		{
			var a = PeerTable.Lookup (array_ptr) as Array;
			if (transfer == JniHandleOwnership.TransferLocalRef)
				PeerTable.DeleteLocal (array_ptr);
			if (a == null)
				return null;
			if (element_type == null || a.GetType ().GetElementType () == element_type)
				return (Array) a.Clone ();
			var r = Array.CreateInstance (element_type, a.Length);
			Array.Copy (a, r, a.Length);
			return r;
		}

		/// <summary>
		/// These calls reach no Java method: the void ones do nothing and the rest give false, zero
		/// or a null handle.
		/// </summary>
		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod) { }
		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) { }
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod) { return default; }
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod) { return default; }
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) { return default; }
		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod) { return default; }
		public static double CallDoubleMethod (IntPtr jobject, IntPtr jmethod) { return default; }
	}

	public struct JValue {

		readonly long value;
		readonly double d;

		public JValue (IntPtr value) { this.value = value.ToInt64 (); d = 0; }
		public JValue (IJavaObject value) : this (value == null ? IntPtr.Zero : value.Handle) {}
		public JValue (bool value) { this.value = value ? 1 : 0; d = 0; }
		public JValue (int value) { this.value = value; d = 0; }
		public JValue (double value) { this.value = 0; d = value; }
	}

	public static class JNINativeWrapper {

		// No JVM calls back into managed code here: the delegate is handed back as is.
		public static Delegate CreateDelegate (Delegate dlg)
		{
			return dlg;
		}
	}
}
