/*
 * Stores an RGBA color as four floats that Newtonsoft.Json serializes under the keys r, g, b and
 * a, since opt-in mode skips unmarked members.
 */
using UnityEngine;
using Newtonsoft.Json;
namespace RENNOTIA.Foundation{
	[JsonObject(MemberSerialization.OptIn)]
	public struct PhantomColor{
		[JsonProperty("r")]
		public float r;
		[JsonProperty("g")]
		public float g;
		[JsonProperty("b")]
		public float b;
		[JsonProperty("a")]
		public float a;
		public PhantomColor(float newR, float newG, float newB, float newA){
			r = newR;
			g = newG;
			b = newB;
			a = newA;
		}
		/// <summary>
		/// Overwrites all four channels in place, so calling it on a struct copy leaves the
		/// original unchanged.
		/// </summary>
		public void Init(float newR, float newG, float newB, float newA){
			r = newR;
			g = newG;
			b = newB;
			a = newA;
		}
		public PhantomColor Clone(){
			return new PhantomColor(r,g,b,a);
		}
	}
}
