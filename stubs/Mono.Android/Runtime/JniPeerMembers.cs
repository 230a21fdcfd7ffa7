// Stand-in for Java.Interop's peer-member access (no JVM): a Java method or field call answers its default (null, 0, false).
using System;

namespace Java.Interop {

	public interface IJavaPeerable : IDisposable {
		JniObjectReference PeerReference { get; }
		JniPeerMembers JniPeerMembers { get; }
	}

	public enum JniObjectReferenceType {
		Invalid = 0,
		Local = 1,
		Global = 2,
		WeakGlobal = 3,
	}

	public struct JniObjectReference {

		public JniObjectReference (IntPtr handle, JniObjectReferenceType type = JniObjectReferenceType.Local)
		{
			Handle = handle;
			Type = type;
		}

		public IntPtr Handle { get; }

		public JniObjectReferenceType Type { get; }

		public bool IsValid {
			get { return Handle != IntPtr.Zero; }
		}
	}

	public struct JniArgumentValue {

		readonly long value;
		readonly double d;

		public JniArgumentValue (IntPtr value) { this.value = value.ToInt64 (); d = 0; }
		public JniArgumentValue (JniObjectReference value) : this (value.Handle) {}
		public JniArgumentValue (IJavaPeerable value) : this (value == null ? IntPtr.Zero : value.PeerReference.Handle) {}
		public JniArgumentValue (bool value) { this.value = value ? 1 : 0; d = 0; }
		public JniArgumentValue (sbyte value) { this.value = value; d = 0; }
		public JniArgumentValue (char value) { this.value = value; d = 0; }
		public JniArgumentValue (short value) { this.value = value; d = 0; }
		public JniArgumentValue (int value) { this.value = value; d = 0; }
		public JniArgumentValue (long value) { this.value = value; d = 0; }
		public JniArgumentValue (float value) { this.value = 0; d = value; }
		public JniArgumentValue (double value) { this.value = 0; d = value; }

		public override string ToString ()
		{
			return value != 0 ? value.ToString () : d.ToString ();
		}
	}

	public sealed class JniType {

		public JniType (string name)
		{
			Name = name;
			PeerReference = new JniObjectReference (PeerTable.NewHandle (), JniObjectReferenceType.Global);
		}

		public string Name { get; }

		public JniObjectReference PeerReference { get; }
	}

	public class JniPeerMembers {

		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			JniPeerTypeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
			JniPeerType = new JniType (jniPeerTypeName);
			InstanceMethods = new JniInstanceMethods (this);
			StaticMethods = new JniStaticMethods (this);
			InstanceFields = new JniInstanceFields (this);
			StaticFields = new JniStaticFields (this);
		}

		public string JniPeerTypeName { get; }
		public Type ManagedPeerType { get; }
		public JniType JniPeerType { get; }
		public JniInstanceMethods InstanceMethods { get; }
		public JniStaticMethods StaticMethods { get; }
		public JniInstanceFields InstanceFields { get; }
		public JniStaticFields StaticFields { get; }

		public sealed unsafe class JniInstanceMethods {

			internal JniInstanceMethods (JniPeerMembers members) { Members = members; }

			public JniPeerMembers Members { get; }

			// No JVM: a new instance is a fresh handle the managed peer takes.
			public JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters)
			{
				return new JniObjectReference (PeerTable.NewHandle ());
			}

			public void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
			{
			}

			public void InvokeVirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) {}
			public void InvokeNonvirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) {}
			public JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { return default; }
			public JniObjectReference InvokeNonvirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { return default; }

			public bool InvokeVirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { return default; }
			public bool InvokeNonvirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { return default; }
			public sbyte InvokeVirtualSByteMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { return default; }
			public sbyte InvokeNonvirtualSByteMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { return default; }
			public char InvokeVirtualCharMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { return default; }
			public char InvokeNonvirtualCharMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { return default; }
			public short InvokeVirtualInt16Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { return default; }
			public short InvokeNonvirtualInt16Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { return default; }
			public int InvokeVirtualInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { return default; }
			public int InvokeNonvirtualInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { return default; }
			public long InvokeVirtualInt64Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { return default; }
			public long InvokeNonvirtualInt64Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { return default; }
			public float InvokeVirtualSingleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { return default; }
			public float InvokeNonvirtualSingleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { return default; }
			public double InvokeVirtualDoubleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { return default; }
			public double InvokeNonvirtualDoubleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { return default; }
			public void InvokeAbstractVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) {}
			public JniObjectReference InvokeAbstractObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { return default; }
			public bool InvokeAbstractBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { return default; }
			public sbyte InvokeAbstractSByteMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { return default; }
			public char InvokeAbstractCharMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { return default; }
			public short InvokeAbstractInt16Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { return default; }
			public int InvokeAbstractInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { return default; }
			public long InvokeAbstractInt64Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { return default; }
			public float InvokeAbstractSingleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { return default; }
			public double InvokeAbstractDoubleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { return default; }
		}

		public sealed unsafe class JniStaticMethods {

			internal JniStaticMethods (JniPeerMembers members) { Members = members; }

			public JniPeerMembers Members { get; }

			public void InvokeVoidMethod (string encodedMember, JniArgumentValue* parameters) {}
			public JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters) { return default; }
			public bool InvokeBooleanMethod (string encodedMember, JniArgumentValue* parameters) { return default; }
			public sbyte InvokeSByteMethod (string encodedMember, JniArgumentValue* parameters) { return default; }
			public char InvokeCharMethod (string encodedMember, JniArgumentValue* parameters) { return default; }
			public short InvokeInt16Method (string encodedMember, JniArgumentValue* parameters) { return default; }
			public int InvokeInt32Method (string encodedMember, JniArgumentValue* parameters) { return default; }
			public long InvokeInt64Method (string encodedMember, JniArgumentValue* parameters) { return default; }
			public float InvokeSingleMethod (string encodedMember, JniArgumentValue* parameters) { return default; }
			public double InvokeDoubleMethod (string encodedMember, JniArgumentValue* parameters) { return default; }
		}

		public sealed class JniInstanceFields {

			internal JniInstanceFields (JniPeerMembers members) { Members = members; }

			public JniPeerMembers Members { get; }

			public JniObjectReference GetObjectValue (string encodedMember, IJavaPeerable self) { return default; }
			public void SetValue (string encodedMember, IJavaPeerable self, JniObjectReference value) {}
			public bool GetBooleanValue (string encodedMember, IJavaPeerable self) { return default; }
			public void SetValue (string encodedMember, IJavaPeerable self, bool value) {}
			public sbyte GetSByteValue (string encodedMember, IJavaPeerable self) { return default; }
			public void SetValue (string encodedMember, IJavaPeerable self, sbyte value) {}
			public char GetCharValue (string encodedMember, IJavaPeerable self) { return default; }
			public void SetValue (string encodedMember, IJavaPeerable self, char value) {}
			public short GetInt16Value (string encodedMember, IJavaPeerable self) { return default; }
			public void SetValue (string encodedMember, IJavaPeerable self, short value) {}
			public int GetInt32Value (string encodedMember, IJavaPeerable self) { return default; }
			public void SetValue (string encodedMember, IJavaPeerable self, int value) {}
			public long GetInt64Value (string encodedMember, IJavaPeerable self) { return default; }
			public void SetValue (string encodedMember, IJavaPeerable self, long value) {}
			public float GetSingleValue (string encodedMember, IJavaPeerable self) { return default; }
			public void SetValue (string encodedMember, IJavaPeerable self, float value) {}
			public double GetDoubleValue (string encodedMember, IJavaPeerable self) { return default; }
			public void SetValue (string encodedMember, IJavaPeerable self, double value) {}
		}

		public sealed class JniStaticFields {

			internal JniStaticFields (JniPeerMembers members) { Members = members; }

			public JniPeerMembers Members { get; }

			public JniObjectReference GetObjectValue (string encodedMember) { return default; }
			public void SetValue (string encodedMember, JniObjectReference value) {}
			public bool GetBooleanValue (string encodedMember) { return default; }
			public void SetValue (string encodedMember, bool value) {}
			public sbyte GetSByteValue (string encodedMember) { return default; }
			public void SetValue (string encodedMember, sbyte value) {}
			public char GetCharValue (string encodedMember) { return default; }
			public void SetValue (string encodedMember, char value) {}
			public short GetInt16Value (string encodedMember) { return default; }
			public void SetValue (string encodedMember, short value) {}
			public int GetInt32Value (string encodedMember) { return default; }
			public void SetValue (string encodedMember, int value) {}
			public long GetInt64Value (string encodedMember) { return default; }
			public void SetValue (string encodedMember, long value) {}
			public float GetSingleValue (string encodedMember) { return default; }
			public void SetValue (string encodedMember, float value) {}
			public double GetDoubleValue (string encodedMember) { return default; }
			public void SetValue (string encodedMember, double value) {}
		}
	}
}
