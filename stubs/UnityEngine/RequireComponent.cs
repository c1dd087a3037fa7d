// Part of the engine stand-in (stubs/UnityEngine).
using System;

namespace UnityEngine
{
	/// <summary>
	/// AddComponent first adds the named components (when they are missing and not abstract).
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
	public sealed class RequireComponent : Attribute
	{
		public Type m_Type0;
		public Type m_Type1;
		public Type m_Type2;

		public RequireComponent(Type requiredComponent)
		{
			m_Type0 = requiredComponent;
		}
	}
}
