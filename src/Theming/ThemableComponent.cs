using System;
using UnityEngine;
using RENNOTIA.Foundation;

namespace Theming
{
	/// <summary>
	/// One element of a ThemableComponentCollection, made from one line of the collection's
	/// coordinates file. The line's name reads "type_name_tag_tag...": "text_topbar_downloading"
	/// is the Text component "topbar" tagged "downloading". componentCoords is the element's rect
	/// in screen units, already moved into the collection's parent component; the collection's
	/// animation sprite is applied on top of it every frame.
	/// </summary>
	public abstract class ThemableComponent
	{
		protected ThemableComponentCollection parentCollection { get; private set; }
		
		public string sFullName { get; private set; }
		public string sName { get; private set; }
		public ThemableComponentCollection.ComponentTypes componentType { get; private set; }
		public PhantomRect componentCoords { get; protected set; }
		
		/// <summary>
		/// Disabled components are neither drawn nor offered input, but they keep updating so their
		/// animations stay in step.
		/// </summary>
		public bool bEnabled { get; private set; }
		
		private string[] tags;
		
		protected ThemableComponent(ThemableComponentCollection collection, string fullName, ThemableComponentCollection.ComponentTypes type, PhantomRect coords)
		{
			parentCollection = collection;
			sFullName = fullName;
			componentType = type;
			componentCoords = coords;
			bEnabled = true;
			
			// The first token is the type prefix, the second the name, the rest are tags.
			string[] tokens = fullName.Split('_');
			sName = tokens.Length > 1 ? tokens[1] : string.Empty;
			tags = new string[Math.Max(0, tokens.Length - 2)];
			for(int i = 2; i < tokens.Length; ++i)
			{
				tags[i - 2] = tokens[i];
			}
		}
		
		public virtual void SetEnabled(bool bEnable)
		{
			bEnabled = bEnable;
		}
		
		/// <summary>
		/// True when sTag is this component's name or one of its tags; an empty tag matches every
		/// component.
		/// </summary>
		public bool HasTag(string sTag)
		{
			if(string.IsNullOrEmpty(sTag) || sTag == sName)
			{
				return true;
			}
			
			for(int i = 0; i < tags.Length; ++i)
			{
				if(tags[i] == sTag)
				{
					return true;
				}
			}
			
			return false;
		}
		
		public virtual void Update()
		{
		}
		
		public virtual void Draw()
		{
		}
		
		public virtual bool HandleInput()
		{
			return false;
		}
		
		/// <summary>
		/// Opacity of what the component draws, 0 to 1.
		/// </summary>
		public virtual void SetFadeLevel(float fFadeLevel)
		{
		}
		
		/// <summary>
		/// Places a point the way the collection's animation sprite currently moves and scales the
		/// collection: scaled about the collection's pivot, then offset by the sprite's position.
		/// Without an animation sprite the point is returned unchanged.
		/// </summary>
		public PhantomPoint GetModifiedPositionRelativeToScale(PhantomPoint point)
		{
			return parentCollection.GetModifiedPosition(point);
		}
		
		public float GetModifiedScale(float fScale)
		{
			return parentCollection.GetModifiedScale(fScale);
		}
		
		/// <summary>
		/// The style key of this component for a property, for example "text_topbar_color".
		/// </summary>
		protected string StyleKey(string sProperty)
		{
			return sFullName + "_" + sProperty;
		}
	}
}
