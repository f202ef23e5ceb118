// Stand-in for UnityEngine's inspector attributes: markers only (SerializeField marks a private field the host fills).
using System;

namespace UnityEngine {
	public class HeaderAttribute : Attribute {
		public HeaderAttribute(string header) { }
	}

	public class HideInInspector : Attribute { }

	public class SerializeField : Attribute { }
}
