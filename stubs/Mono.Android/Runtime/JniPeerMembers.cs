// Stand-in for Java.Interop's peer-member access (no JVM): a Java method or field call answers its default (null, 0, false).
using System;

namespace Java.Interop {

	public interface IJavaPeerable : IDisposable {
		JniObjectReference PeerReference { get; }
		JniPeerMembers JniPeerMembers { get; }
	}

	public struct JniObjectReference {

		public JniObjectReference (IntPtr handle)
		{
			Handle = handle;
		}

		public IntPtr Handle { get; }
	}

	public struct JniArgumentValue {

		readonly long value;
		readonly double d;

		public JniArgumentValue (IntPtr value) { this.value = value.ToInt64 (); d = 0; }
		public JniArgumentValue (bool value) { this.value = value ? 1 : 0; d = 0; }
		public JniArgumentValue (char value) { this.value = value; d = 0; }
		public JniArgumentValue (int value) { this.value = value; d = 0; }
		public JniArgumentValue (long value) { this.value = value; d = 0; }
		public JniArgumentValue (double value) { this.value = 0; d = value; }

		public override string ToString ()
		{
			return value != 0 ? value.ToString () : d.ToString ();
		}
	}

	public sealed class JniType {

		public JniObjectReference PeerReference { get; } = new JniObjectReference (PeerTable.NewHandle ());
	}

	public class JniPeerMembers {

		/// <summary>
		/// The Java type name is ignored: no class is looked up and JniPeerType gets a fresh handle
		/// of its own, unlike Java.Interop, which resolves the named class.
		/// </summary>
		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			ManagedPeerType = managedPeerType;
			JniPeerType = new JniType ();
			InstanceMethods = new JniInstanceMethods ();
			StaticMethods = new JniStaticMethods ();
			InstanceFields = new JniInstanceFields ();
			StaticFields = new JniStaticFields ();
		}

		public Type ManagedPeerType { get; }
		public JniType JniPeerType { get; }
		public JniInstanceMethods InstanceMethods { get; }
		public JniStaticMethods StaticMethods { get; }
		public JniInstanceFields InstanceFields { get; }
		public JniStaticFields StaticFields { get; }

		public sealed unsafe class JniInstanceMethods {

			// No JVM: a new instance is a fresh handle the managed peer takes.
			public JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters)
			{
				return new JniObjectReference (PeerTable.NewHandle ());
			}

			/// <summary>
			/// Runs no Java constructor, where Java.Interop invokes it on the new instance.
			/// </summary>
			public void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
			{
			}

			/// <summary>
			/// These call no Java method: void ones do nothing and the rest give false, zero or a
			/// null reference, whatever the arguments.
			/// </summary>
			public void InvokeVirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) {}
			public void InvokeNonvirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) {}
			public JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { return default; }
			public JniObjectReference InvokeNonvirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { return default; }

			public bool InvokeVirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { return default; }
			public bool InvokeNonvirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { return default; }
			public int InvokeVirtualInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { return default; }
			public int InvokeNonvirtualInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { return default; }
			public double InvokeNonvirtualDoubleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { return default; }
		}

		public sealed unsafe class JniStaticMethods {

			public void InvokeVoidMethod (string encodedMember, JniArgumentValue* parameters) {}
			public JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters) { return default; }
			public bool InvokeBooleanMethod (string encodedMember, JniArgumentValue* parameters) { return default; }
			public int InvokeInt32Method (string encodedMember, JniArgumentValue* parameters) { return default; }
			public long InvokeInt64Method (string encodedMember, JniArgumentValue* parameters) { return default; }
		}

		public sealed class JniInstanceFields {

			public JniObjectReference GetObjectValue (string encodedMember, IJavaPeerable self) { return default; }
			/// <summary>
			/// Setters here are marked obsolete and store nothing, where Java.Interop's write the
			/// field with no such mark; getters give the type's default.
			/// </summary>
			[Obsolete("x")] public void SetValue (string encodedMember, IJavaPeerable self, JniObjectReference value) {}
			public bool GetBooleanValue (string encodedMember, IJavaPeerable self) { return default; }
			[Obsolete("x")] public void SetValue (string encodedMember, IJavaPeerable self, bool value) {}
			[Obsolete("x")] public void SetValue (string encodedMember, IJavaPeerable self, sbyte value) {}
			[Obsolete("x")] public void SetValue (string encodedMember, IJavaPeerable self, char value) {}
			[Obsolete("x")] public void SetValue (string encodedMember, IJavaPeerable self, short value) {}
			public int GetInt32Value (string encodedMember, IJavaPeerable self) { return default; }
			[Obsolete("x")] public void SetValue (string encodedMember, IJavaPeerable self, int value) {}
			[Obsolete("x")] public void SetValue (string encodedMember, IJavaPeerable self, long value) {}
			[Obsolete("x")] public void SetValue (string encodedMember, IJavaPeerable self, float value) {}
			[Obsolete("x")] public void SetValue (string encodedMember, IJavaPeerable self, double value) {}
		}

		public sealed class JniStaticFields {

			/// <summary>
			/// As with instance fields, no static field is read or written: getters give the
			/// default and setters store nothing.
			/// </summary>
			public JniObjectReference GetObjectValue (string encodedMember) { return default; }
			[Obsolete("x")] public void SetValue (string encodedMember, JniObjectReference value) {}
			[Obsolete("x")] public void SetValue (string encodedMember, bool value) {}
			[Obsolete("x")] public void SetValue (string encodedMember, sbyte value) {}
			[Obsolete("x")] public void SetValue (string encodedMember, char value) {}
			[Obsolete("x")] public void SetValue (string encodedMember, short value) {}
			[Obsolete("x")] public void SetValue (string encodedMember, int value) {}
			public long GetInt64Value (string encodedMember) { return default; }
			[Obsolete("x")] public void SetValue (string encodedMember, long value) {}
			[Obsolete("x")] public void SetValue (string encodedMember, float value) {}
			[Obsolete("x")] public void SetValue (string encodedMember, double value) {}
		}
	}
}
