// Stand-in for Mono.Android's Java.Interop.TypeManager (no JVM): Java-to-managed type mappings registered by bindings.
using System;
using System.Collections.Generic;

namespace Java.Interop {

	public static class TypeManager {

		static readonly List<KeyValuePair<string[], Converter<string, Type>>> packages = new List<KeyValuePair<string[], Converter<string, Type>>> ();

		public static void RegisterPackages (string[] packages, Converter<string, Type>[] lookups)
		{
			lock (TypeManager.packages)
				for (int i = 0; i < packages.Length && i < lookups.Length; i++)
					TypeManager.packages.Add (new KeyValuePair<string[], Converter<string, Type>> (new [] { packages [i] }, lookups [i]));
		}

		// mappings holds pairs "java/name:Managed.Type, Assembly"; answers the managed name of javaType.
		public static string LookupTypeMapping (string[] mappings, string javaType)
		{
			if (mappings == null)
				return null;
			foreach (var m in mappings) {
				int colon = m.IndexOf (':');
				if (colon > 0 && string.CompareOrdinal (m, 0, javaType, 0, colon) == 0 && javaType.Length == colon)
					return m.Substring (colon + 1);
			}
			return null;
		}
	}
}
