// Part of the engine stand-in (stubs/UnityEngine).
using System;

namespace UnityEngine
{
	/// <summary>
	/// Marks a private field as serialized; the stand-in gives such a field Unity's default value when a script is added.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute
	{
	}
}
