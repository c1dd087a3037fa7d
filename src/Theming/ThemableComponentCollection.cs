using System;
using System.Collections.Generic;
using UnityEngine;
using RENNOTIA.Foundation;
using Theming.ThemableComponents;

namespace Theming
{
	/// <summary>
	/// The components of one collection key of a theme, built from its coordinates, styles and
	/// text files. Components keep the order of the coordinates file: they update and draw in that
	/// order, and the last one gets input first. With a parent component, coordinates are read
	/// relative to the parent's top left corner; with an animation sprite, its position offsets and
	/// its scale scales the whole collection every frame.
	/// </summary>
	public class ThemableComponentCollection
	{
		public enum ComponentTypes
		{
			All,
			Sprite,
			Text,
			Placeholder,
			Button,
			AfterEffects,
			ParticleSystem
		}
		
		public Theme theme { get; private set; }
		public StyleLoader styles { get; private set; }
		public TextLoader textFields { get; private set; }
		public PhantomSprite animationSprite { get; private set; }
		public ThemableComponent parentComponent { get; private set; }
		
		/// <summary>
		/// AE compositions and particle systems are cloned rather than shared when set.
		/// </summary>
		public bool bForceLoad { get; private set; }
		
		private List<ThemableComponent> components = new List<ThemableComponent>();
		
		public ThemableComponentCollection(Theme newTheme, CoordLoader coords, StyleLoader newStyles, TextLoader newText, PhantomSprite newAnimationSprite, ThemableComponent newParentComponent, bool bNewForceLoad)
		{
			theme = newTheme;
			styles = newStyles;
			textFields = newText;
			animationSprite = newAnimationSprite;
			parentComponent = newParentComponent;
			bForceLoad = bNewForceLoad;
			
			for(int i = 0; i < coords.GetDataCount(); ++i)
			{
				ThemableComponent component = CreateComponent(coords.GetName(i), PlaceInParent(coords.GetNewRect(i)));
				if(component != null)
				{
					components.Add(component);
				}
			}
		}
		
		public void Update()
		{
			for(int i = 0; i < components.Count; ++i)
			{
				components[i].Update();
			}
		}
		
		public void Draw()
		{
			for(int i = 0; i < components.Count; ++i)
			{
				components[i].Draw();
			}
		}
		
		/// <summary>
		/// Topmost (last drawn) components are asked first; the first that takes the input stops
		/// the pass.
		/// </summary>
		public bool HandleInput()
		{
			for(int i = components.Count - 1; i >= 0; --i)
			{
				if(components[i].HandleInput())
				{
					return true;
				}
			}
			
			return false;
		}
		
		/// <summary>
		/// The first component of the type with this name, or null. ComponentTypes.All takes any
		/// type.
		/// </summary>
		public ThemableComponent GetComponent(string sName, ComponentTypes type)
		{
			for(int i = 0; i < components.Count; ++i)
			{
				if(components[i].sName == sName && IsOfType(components[i], type))
				{
					return components[i];
				}
			}
			
			return null;
		}
		
		/// <summary>
		/// Every component of the type whose name or a tag is sTag, in collection order. An empty
		/// sTag gives every component of the type.
		/// </summary>
		public List<ThemableComponent> GetComponentList(string sTag, ComponentTypes type)
		{
			List<ThemableComponent> list = new List<ThemableComponent>();
			
			for(int i = 0; i < components.Count; ++i)
			{
				if(IsOfType(components[i], type) && components[i].HasTag(sTag))
				{
					list.Add(components[i]);
				}
			}
			
			return list;
		}
		
		public void SetButtonComponentHandler(string sName, PhantomButton.HandleButtonEvent handler)
		{
			ThemableButtonComponent buttonComponent = (ThemableButtonComponent)GetComponent(sName, ComponentTypes.Button);
			if(buttonComponent != null)
			{
				buttonComponent.button.buttonEventHandler = handler;
			}
		}
		
		public void SetTextComponentText(string sName, string sText)
		{
			ThemableTextComponent textComponent = (ThemableTextComponent)GetComponent(sName, ComponentTypes.Text);
			if(textComponent != null)
			{
				textComponent.SetText(sText, true);
			}
		}
		
		/// <summary>
		/// Opacity of every component, 0 to 1, until set again.
		/// </summary>
		public void SetFadeLevel(float fFadeLevel)
		{
			for(int i = 0; i < components.Count; ++i)
			{
				components[i].SetFadeLevel(fFadeLevel);
			}
		}
		
		/// <summary>
		/// Every AE composition starts playing at fTime (in PhantomGetTimeMS milliseconds).
		/// </summary>
		public void SetAllAfterEffectsAnimateTime(float fTime, bool bLoop)
		{
			for(int i = 0; i < components.Count; ++i)
			{
				if(components[i].componentType == ComponentTypes.AfterEffects)
				{
					((ThemableAfterEffectsComponent)components[i]).SetAnimateTime(fTime, bLoop);
				}
			}
		}
		
		/// <summary>
		/// Every particle system starts emitting at fTime (in PhantomGetTimeMS milliseconds).
		/// </summary>
		public void SetAllParticleSystemsAnimateTime(float fTime)
		{
			for(int i = 0; i < components.Count; ++i)
			{
				if(components[i].componentType == ComponentTypes.ParticleSystem)
				{
					((ThemableParticleSystemComponent)components[i]).SetAnimateTime(fTime);
				}
			}
		}
		
		/// <summary>
		/// See ThemableComponent.GetModifiedPositionRelativeToScale. The pivot is the parent
		/// component's centre, or the screen centre without a parent.
		/// </summary>
		public PhantomPoint GetModifiedPosition(PhantomPoint point)
		{
			if(animationSprite == null)
			{
				return new PhantomPoint(point.x, point.y);
			}
			
			PhantomPoint pivot = parentComponent != null ? parentComponent.componentCoords.Center() : new PhantomPoint(0.5f, 0.5f);
			PhantomPoint offset = animationSprite.GetMidPosition();
			float fScale = animationSprite.GetScale();
			
			return new PhantomPoint(pivot.x + (point.x - pivot.x) * fScale + offset.x, pivot.y + (point.y - pivot.y) * fScale + offset.y);
		}
		
		public float GetModifiedScale(float fScale)
		{
			return animationSprite != null ? fScale * animationSprite.GetScale() : fScale;
		}
		
		private bool IsOfType(ThemableComponent component, ComponentTypes type)
		{
			return type == ComponentTypes.All || component.componentType == type;
		}
		
		/// <summary>
		/// Coordinates of a collection with a parent are relative to the parent's top left corner.
		/// </summary>
		private PhantomRect PlaceInParent(PhantomRect rect)
		{
			if(parentComponent != null)
			{
				rect.x += parentComponent.componentCoords.x;
				rect.y += parentComponent.componentCoords.y;
			}
			
			return rect;
		}
		
		/// <summary>
		/// Lines with an unknown type prefix are not components (a slice-nine texture's own
		/// corner lines, for example) and are skipped.
		/// </summary>
		private ThemableComponent CreateComponent(string sFullName, PhantomRect rect)
		{
			int iSeparator = sFullName.IndexOf('_');
			string sType = iSeparator > 0 ? sFullName.Substring(0, iSeparator) : sFullName;
			
			switch(sType)
			{
				case "texture":
					return new ThemableSpriteComponent(this, sFullName, rect);
				case "slicenine":
					return new ThemableSpriteSliceNineComponent(this, sFullName, rect);
				case "text":
					return new ThemableTextComponent(this, sFullName, rect);
				case "placeholder":
					return new ThemablePlaceholderComponent(this, sFullName, rect);
				case "button":
					return new ThemableButtonComponent(this, sFullName, rect);
				case "aftereffects":
					return new ThemableAfterEffectsComponent(this, sFullName, rect);
				case "particles":
					return new ThemableParticleSystemComponent(this, sFullName, rect);
			}
			
			return null;
		}
	}
}
