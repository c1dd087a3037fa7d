using System;
using UnityEngine;
using Newtonsoft.Json.Linq;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// An After Effects composition played as an animation: layers (images, tile-map animations,
	/// or sprites put in their place) each with a position, scale, rotation and opacity per frame.
	/// The frame steps like any AnimatingTileMap (start/end frame, fps, loops, hold frame).
	///
	/// The composition file is a JSON text asset:
	/// { "width": px, "height": px, "fps": n, "frames": n,
	///   "layers": [ { "name": s, "image": sprite name | "tilemap": { "pattern": prefix, "fps": n,
	///                 "loops": b, "hold": b }, "width": px, "height": px, "blend": n,
	///                 "frames": [ [x, y, xScale, yScale, rotation, opacity] | null, ... ] } ] }
	/// Pixel values are in the screen size given to LoadFromFile; images come from the sheets in
	/// the PhantomJSONData. A missing file gives a composition with no layers and no frames.
	/// </summary>
	public class AnimatingAEComposition : AnimatingTileMap
	{
		protected PhantomArrayList<PhantomAfterEffectsLayer> layers = new PhantomArrayList<PhantomAfterEffectsLayer>();
		protected PhantomPoint centerPoint = new PhantomPoint(0.5f, 0.5f);
		protected float fCompositionWidth;
		protected float fCompositionHeight;
		protected int iFrameCount;
		protected bool bAttachedLayersAnimateSimultaneously;
		protected bool bUseRelativeClipRect;
		protected PhantomRect relativeClipRect;
		protected string sName = string.Empty;

		public AnimatingAEComposition()
		{
			SetPlaybackInfo(0, 0, 30.0f, false, 0, 0, -1);
		}

		#region Loading

		/// <summary>
		/// Reads the composition fileName (a text asset in the bundle, under directory); images come
		/// from jsonData, sized for a iScreenWidth x iScreenHeight screen.
		/// </summary>
		public void LoadFromFile(PhantomAssetBundle bundle, string fileName, string directory, PhantomJSONData jsonData,
		                         int iScreenWidth, int iScreenHeight)
		{
			sName = fileName;
			layers.Clear();
			iFrameCount = 0;

			TextAsset text = (bundle != null) ? bundle.Load(fileName, typeof(TextAsset), directory) as TextAsset : null;
			if (text == null)
			{
				Debug.LogWarning("AnimatingAEComposition: \"" + directory + fileName + "\" is missing; it draws nothing.");
				return;
			}
			LoadFromText(text.text, jsonData, iScreenWidth, iScreenHeight);
		}

		public void LoadFromText(string json, PhantomJSONData jsonData, int iScreenWidth, int iScreenHeight)
		{
			JObject root;
			try
			{
				root = JObject.Parse(json);
			}
			catch (Exception e)
			{
				Debug.LogWarning("AnimatingAEComposition: \"" + sName + "\" does not parse: " + e.Message);
				return;
			}

			float fScreenWidth = (iScreenWidth > 0) ? iScreenWidth : PhantomTexture.REFERENCE_SCREEN_WIDTH;
			float fScreenHeight = (iScreenHeight > 0) ? iScreenHeight : PhantomTexture.REFERENCE_SCREEN_HEIGHT;

			fCompositionWidth = ReadFloat(root, "width", fScreenWidth) / fScreenWidth;
			fCompositionHeight = ReadFloat(root, "height", fScreenHeight) / fScreenHeight;
			centerPoint = new PhantomPoint(fCompositionWidth * 0.5f, fCompositionHeight * 0.5f);
			float fFPS = ReadFloat(root, "fps", 30.0f);
			iFrameCount = (int)ReadFloat(root, "frames", 0.0f);

			JArray layerList = root["layers"] as JArray;
			if (layerList != null)
			{
				for (int i = 0; i < layerList.Count; i++)
				{
					JObject layerJson = layerList[i] as JObject;
					if (layerJson == null)
					{
						continue;
					}
					PhantomAfterEffectsLayer layer = ReadLayer(layerJson, jsonData, iScreenWidth, iScreenHeight, fScreenWidth, fScreenHeight);
					if (layer != null)
					{
						layers.Add(layer);
						iFrameCount = Mathf.Max(iFrameCount, layer.GetFrameCount());
					}
				}
			}

			SetPlaybackInfo(0, Mathf.Max(0, iFrameCount - 1), fFPS > 0.0f ? fFPS : 30.0f, false, 0, 0, -1);
			currentFrame = 0;
		}

		private static PhantomAfterEffectsLayer ReadLayer(JObject json, PhantomJSONData jsonData, int iScreenWidth, int iScreenHeight,
		                                                  float fScreenWidth, float fScreenHeight)
		{
			PhantomAfterEffectsLayer layer = new PhantomAfterEffectsLayer();
			float fWidth = ReadFloat(json, "width", 0.0f) / fScreenWidth;
			float fHeight = ReadFloat(json, "height", 0.0f) / fScreenHeight;

			JObject tilemap = json["tilemap"] as JObject;
			JToken image = json["image"];
			if (tilemap != null)
			{
				string pattern = (string)tilemap["pattern"];
				bool bLoops = tilemap["loops"] != null && (bool)tilemap["loops"];
				bool bHold = tilemap["hold"] != null && (bool)tilemap["hold"];
				float fFPS = ReadFloat(tilemap, "fps", 30.0f);
				PhantomTileMap probe = new PhantomTileMap(jsonData, pattern ?? string.Empty, iScreenWidth, iScreenHeight);
				if (fWidth <= 0.0f)
				{
					fWidth = probe.GetDrawWidth();
				}
				if (fHeight <= 0.0f)
				{
					fHeight = probe.GetDrawHeight();
				}
				layer.SetAsTilemap(jsonData, pattern ?? string.Empty, iScreenWidth, iScreenHeight, fWidth, fHeight, bLoops, fFPS, bHold);
			}
			else if (image != null && image.Type == JTokenType.String)
			{
				layer.SetAsTexture(jsonData, (string)image, iScreenWidth, iScreenHeight);
			}
			layer.SetDrawWidthAndHeight(fWidth, fHeight);

			JToken blend = json["blend"];
			if (blend != null && blend.Type == JTokenType.Integer)
			{
				layer.SetBlendingMode((int)blend);
			}
			JToken disabled = json["disabled"];
			if (disabled != null && disabled.Type == JTokenType.Boolean)
			{
				layer.SetDisabled((bool)disabled);
			}

			JArray frames = json["frames"] as JArray;
			int iCount = (frames != null) ? frames.Count : 0;
			layer.CreateNewFrames(Mathf.Max(1, iCount));
			for (int f = 0; f < iCount; f++)
			{
				JArray values = frames[f] as JArray;
				if (values == null || values.Count < 6)
				{
					continue;
				}
				layer.AddFrame(f, new PhantomAfterEffectsFrameInfo((float)values[0] / fScreenWidth, (float)values[1] / fScreenHeight,
				                                                    (float)values[2], (float)values[3], (float)values[4], (float)values[5]));
			}
			if (iCount == 0)
			{
				// A layer without frames shows nothing.
				layer.AddFrame(0, new PhantomAfterEffectsFrameInfo(0.0f, 0.0f, 1.0f, 1.0f, 0.0f, 0.0f));
			}
			layer.CleanFrameInfo();
			return layer;
		}

		private static float ReadFloat(JObject json, string key, float fDefault)
		{
			JToken token = json[key];
			if (token == null || (token.Type != JTokenType.Float && token.Type != JTokenType.Integer))
			{
				return fDefault;
			}
			return (float)token;
		}

		#endregion

		#region Layers

		public int GetLayerCount()
		{
			return layers.Count;
		}

		/// <summary>
		/// The layer by index (in file order, the first drawn first); null when out of range.
		/// </summary>
		public PhantomAfterEffectsLayer GetLayer(int iLayer)
		{
			if (iLayer < 0 || iLayer >= layers.Count)
			{
				return null;
			}
			return layers[iLayer];
		}

		/// <summary>
		/// Draws sprite in place of the layer's own image, following the layer's frames.
		/// </summary>
		public void ReplaceLayerWithPhantomSprite(int iLayer, PhantomSprite sprite)
		{
			PhantomAfterEffectsLayer layer = GetLayer(iLayer);
			if (layer != null)
			{
				layer.SetReplacementSprite(sprite);
			}
		}

		/// <summary>
		/// Hides (or shows again) one layer.
		/// </summary>
		public void SetLayerDisabled(int iLayer, bool bDisabled)
		{
			PhantomAfterEffectsLayer layer = GetLayer(iLayer);
			if (layer != null)
			{
				layer.SetDisabled(bDisabled);
			}
		}

		/// <summary>
		/// When set, sprites put in place of layers start and stop their own animations with the
		/// composition.
		/// </summary>
		public void SetAttachedLayersToAnimateSimultaneously(bool bSimultaneous)
		{
			bAttachedLayersAnimateSimultaneously = bSimultaneous;
		}

		/// <summary>
		/// Clips the whole composition to clip, given where the composition was made to sit; the
		/// clip moves with the composition when it is drawn elsewhere.
		/// </summary>
		public void CreateRelativeClipRect(PhantomRect clip)
		{
			bUseRelativeClipRect = true;
			relativeClipRect = clip;
		}

		public PhantomPoint GetCenterPoint()
		{
			return centerPoint;
		}

		public float GetCompositionWidth()
		{
			return fCompositionWidth;
		}

		public float GetCompositionHeight()
		{
			return fCompositionHeight;
		}

		public int GetFrameCount()
		{
			return iFrameCount;
		}

		public string GetName()
		{
			return sName;
		}

		#endregion

		#region Playback

		/// <summary>
		/// Frames startFrameIn..endFrameIn at fpsIn; at the end of a loop it rests holdFrameIn for
		/// fLoopDelay ms.
		/// </summary>
		public void SetPlaybackInfo(int startFrameIn, int endFrameIn, float fpsIn, bool loops, float fLoopDelay, int holdFrameIn)
		{
			SetPlaybackInfo(startFrameIn, endFrameIn, fpsIn, loops, fLoopDelay, holdFrameIn, -1);
		}

		/// <summary>
		/// Starts from the first frame (the composition has no animation tile map of its own, so
		/// the base start does not apply).
		/// </summary>
		public override void StartAnimating()
		{
			isAnimating = true;
			bPaused = false;
			lastUpdateTime = PhantomUtil.PhantomGetTimeMS();
			currentFrame = bIsAnimatingForward ? startFrame : endFrame;

			for (int i = 0; i < layers.Count; i++)
			{
				layers[i].ResetHasAnimated();
				if (bAttachedLayersAnimateSimultaneously)
				{
					layers[i].StartAnimating();
				}
			}
		}

		public override void StopAnimating()
		{
			base.StopAnimating();
			if (bAttachedLayersAnimateSimultaneously)
			{
				for (int i = 0; i < layers.Count; i++)
				{
					layers[i].StopAnimating();
				}
			}
		}

		public override void FlipPlayback()
		{
			base.FlipPlayback();
			for (int i = 0; i < layers.Count; i++)
			{
				layers[i].FlipPlayback();
			}
		}

		public override void Update()
		{
			base.Update();
			for (int i = 0; i < layers.Count; i++)
			{
				if (currentFrame >= 0 && currentFrame < layers[i].GetFrameCount())
				{
					layers[i].Update(currentFrame);
				}
			}
		}

		#endregion

		#region Drawing

		/// <summary>
		/// Draws the given frame with the composition's centre at (xMid, yMid).
		/// </summary>
		public override void DrawMid(float xMid, float yMid, int frame, PhantomRect rectModifier, RenderTransform transform)
		{
			if (layers.Count == 0)
			{
				return;
			}
			float fOffsetX = xMid - centerPoint.x;
			float fOffsetY = yMid - centerPoint.y;

			if (bUseRelativeClipRect)
			{
				DrawUtils.AddClipRect(new PhantomRect(relativeClipRect.x + fOffsetX, relativeClipRect.y + fOffsetY,
				                                      relativeClipRect.w, relativeClipRect.h));
			}

			for (int i = 0; i < layers.Count; i++)
			{
				layers[i].Draw(fOffsetX, fOffsetY, frame, centerPoint, transform);
			}

			if (bUseRelativeClipRect)
			{
				DrawUtils.RemoveLastClipRectAdded();
			}
		}

		#endregion

		/// <summary>
		/// A copy that plays on its own: the layers are cloned (their frame data and images
		/// shared), and the playback state is copied.
		/// </summary>
		public override AnimatingTileMap Clone()
		{
			AnimatingAEComposition copy = new AnimatingAEComposition();
			copy.CopyAnimationStateFrom(this);
			copy.sName = sName;
			copy.centerPoint = centerPoint;
			copy.fCompositionWidth = fCompositionWidth;
			copy.fCompositionHeight = fCompositionHeight;
			copy.iFrameCount = iFrameCount;
			copy.bAttachedLayersAnimateSimultaneously = bAttachedLayersAnimateSimultaneously;
			copy.bUseRelativeClipRect = bUseRelativeClipRect;
			copy.relativeClipRect = relativeClipRect;
			for (int i = 0; i < layers.Count; i++)
			{
				copy.layers.Add(layers[i].Clone());
			}
			return copy;
		}
	}
}
