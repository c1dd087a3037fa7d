using System;
using System.Collections.Generic;
using UnityEngine;
using Newtonsoft.Json.Linq;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// A particle effect: the emitters read from an effect (.efx) file, run on the game clock.
	///
	/// The effect file is a JSON text asset: { "emitters": [ { ...emitter settings... } ] }, each
	/// emitter naming its texture in the same bundle ("texture"); see
	/// NewPhantomParticleEmitter.LoadFromJSON for the settings. A missing file gives an effect with
	/// no emitters, which draws nothing.
	/// </summary>
	public class NewPhantomParticleSystem
	{
		/// <summary>
		/// Every system made, held weakly, for UpdateAllObjects.
		/// </summary>
		private static List<WeakReference> allSystems = new List<WeakReference>();

		public PhantomArrayList<NewPhantomParticleEmitter> emitters = new PhantomArrayList<NewPhantomParticleEmitter>();

		protected string sName = string.Empty;
		protected RenderTransform renderTransform;

		public NewPhantomParticleSystem()
		{
			allSystems.Add(new WeakReference(this));
		}

		/// <summary>
		/// Updates every live particle system once (emitting and ageing on the game clock).
		/// </summary>
		public static void UpdateAllObjects()
		{
			for (int i = allSystems.Count - 1; i >= 0; i--)
			{
				NewPhantomParticleSystem system = allSystems[i].Target as NewPhantomParticleSystem;
				if (system == null)
				{
					allSystems.RemoveAt(i);
					continue;
				}
				system.Update();
			}
		}

		#region Loading

		/// <summary>
		/// Reads the effect file sName (a text asset in the bundle) and the emitters' textures.
		/// </summary>
		public void LoadFromEFXFile(PhantomAssetBundle bundle, string name)
		{
			sName = name;
			emitters.Clear();
			TextAsset text = (bundle != null) ? bundle.Load(name, typeof(TextAsset)) as TextAsset : null;
			if (text == null)
			{
				Debug.LogWarning("NewPhantomParticleSystem: effect \"" + name + "\" is missing; it draws nothing.");
				return;
			}
			LoadFromText(text.text, bundle);
		}

		/// <summary>
		/// Reads an effect from its JSON text; textures come from the bundle (blank when missing).
		/// </summary>
		public void LoadFromText(string json, PhantomAssetBundle bundle)
		{
			JObject root;
			try
			{
				root = JObject.Parse(json);
			}
			catch (Exception e)
			{
				Debug.LogWarning("NewPhantomParticleSystem: effect \"" + sName + "\" does not parse: " + e.Message);
				return;
			}

			JArray list = root["emitters"] as JArray;
			if (list == null)
			{
				return;
			}
			for (int i = 0; i < list.Count; i++)
			{
				JObject settings = list[i] as JObject;
				if (settings == null)
				{
					continue;
				}
				NewPhantomParticleEmitter emitter = new NewPhantomParticleEmitter(this);
				emitter.LoadFromJSON(settings);
				if (!string.IsNullOrEmpty(emitter.textureName) && bundle != null)
				{
					emitter.texture = bundle.Load(emitter.textureName, typeof(Texture2D)) as Texture2D;
				}
				emitters.Add(emitter);
			}
		}

		public string GetName()
		{
			return sName;
		}

		/// <summary>
		/// A copy of the effect with the same settings and textures, starting afresh.
		/// </summary>
		public virtual NewPhantomParticleSystem Clone()
		{
			NewPhantomParticleSystem copy = (NewPhantomParticleSystem)Activator.CreateInstance(GetType());
			CopyTo(copy);
			return copy;
		}

		protected void CopyTo(NewPhantomParticleSystem copy)
		{
			copy.sName = sName;
			copy.emitters.Clear();
			for (int i = 0; i < emitters.Size(); i++)
			{
				copy.emitters.Add(emitters[i].Clone(copy));
			}
		}

		#endregion

		#region Settings

		/// <summary>
		/// Offset and scale move every particle when drawn, so the whole effect follows its
		/// position.
		/// </summary>
		public void ActivateFullOffset()
		{
			for (int i = 0; i < emitters.Size(); i++)
			{
				emitters[i].fullOffset = true;
			}
		}

		/// <summary>
		/// Clip by the turned quad of each particle rather than by its centre.
		/// </summary>
		public void ActivateNewStyleClipping()
		{
			for (int i = 0; i < emitters.Size(); i++)
			{
				emitters[i].bNewStyleClipRect = true;
			}
		}

		public void SetLoopFlag(bool bLoop)
		{
			for (int i = 0; i < emitters.Size(); i++)
			{
				emitters[i].SetLoopFlag(bLoop);
			}
		}

		/// <summary>
		/// Scale of the whole effect (used with full offset).
		/// </summary>
		public void SetScale(float fScaleX, float fScaleY)
		{
			for (int i = 0; i < emitters.Size(); i++)
			{
				emitters[i].scale = new PhantomPoint(fScaleX, fScaleY);
			}
		}

		public void SetClipRect(PhantomRect clip)
		{
			for (int i = 0; i < emitters.Size(); i++)
			{
				emitters[i].bUseClipRect = true;
				emitters[i].cliprect = clip;
			}
		}

		/// <summary>
		/// The transform the effect is drawn with (its fade tints the particles).
		/// </summary>
		public void SetRenderTransform(RenderTransform transform)
		{
			renderTransform = transform;
		}

		public RenderTransform GetRenderTransform()
		{
			return renderTransform;
		}

		#endregion

		#region Running

		public void Start()
		{
			for (int i = 0; i < emitters.Size(); i++)
			{
				emitters[i].Restart();
			}
		}

		public void Stop()
		{
			for (int i = 0; i < emitters.Size(); i++)
			{
				emitters[i].Stop();
			}
		}

		/// <summary>
		/// True while any emitter emits or has live particles.
		/// </summary>
		public bool IsActive()
		{
			for (int i = 0; i < emitters.Size(); i++)
			{
				if (emitters[i].HasLife())
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Removes every live particle (emitters carry on emitting).
		/// </summary>
		public void KillAll()
		{
			for (int i = 0; i < emitters.Size(); i++)
			{
				emitters[i].KillAll();
			}
		}

		public int GetParticleCount()
		{
			int iCount = 0;
			for (int i = 0; i < emitters.Size(); i++)
			{
				iCount += emitters[i].m_vParticleRenderList.Count;
			}
			return iCount;
		}

		public void Update()
		{
			for (int i = 0; i < emitters.Size(); i++)
			{
				emitters[i].Update();
			}
		}

		/// <summary>
		/// Places the effect (its screen centre at (x, y)) and draws every emitter batched.
		/// </summary>
		public virtual void Draw(float x, float y)
		{
			SetPosition(x, y);
			for (int i = 0; i < emitters.Size(); i++)
			{
				emitters[i].Draw(true);
			}
		}

		/// <summary>
		/// Moves the effect so that what was made around the screen centre is around (x, y).
		/// </summary>
		public void SetPosition(float x, float y)
		{
			for (int i = 0; i < emitters.Size(); i++)
			{
				emitters[i].offsetX = x - 0.5f;
				emitters[i].offsetY = y - 0.5f;
			}
		}

		/// <summary>
		/// Turns the points around center by fRotate degrees (used to test a turned particle against
		/// the clip rect).
		/// </summary>
		public virtual void RotateRectAroundPoint(NewPhantomParticleEmitter emitter, float fRotate, PhantomPoint center, PhantomPoint[] points)
		{
			float fRadians = fRotate * PhantomUtil.kDegreesToRadians;
			for (int i = 0; i < points.Length; i++)
			{
				points[i] = points[i].RotateAroundPoint(center, fRadians);
			}
		}

		/// <summary>
		/// Drops the particles and the emitters' mesh objects.
		/// </summary>
		public void Unload()
		{
			for (int i = 0; i < emitters.Size(); i++)
			{
				emitters[i].Unload();
			}
		}

		#endregion
	}
}
