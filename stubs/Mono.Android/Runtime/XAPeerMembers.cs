// Stand-in for Mono.Android's XAPeerMembers (no JVM): the peer-member table the bindings create per Java type.
using System;
using Java.Interop;

namespace Android.Runtime {

	public class XAPeerMembers : JniPeerMembers {

		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType)
			: base (jniPeerTypeName, managedPeerType)
		{
		}
	}
}
