// Part of the engine stand-in (stubs/UnityEngine): a shader by name; there is no renderer, so it only holds its name.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Shader : Object
	{
		private static readonly Dictionary<string, Shader> s_shaders = new Dictionary<string, Shader>();

		private Shader()
		{
		}

		/// <summary>
		/// The shader of that name (the same object for the same name).
		/// </summary>
		public static Shader Find(string name)
		{
			if (name == null)
			{
				return null;
			}
			lock (s_shaders)
			{
				Shader s;
				if (!s_shaders.TryGetValue(name, out s) || s == null)
				{
					s = new Shader();
					s.name = name;
					s_shaders[name] = s;
				}
				return s;
			}
		}
	}
}
