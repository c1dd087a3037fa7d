using UnityEngine;

namespace RENNOTIA.Foundation
{
	// Used by PhantomAfterEffects
	public class PhantomAfterEffectsLayer
	{	
		// Array of info objects about certain frames, each row is a different frame
		PhantomAfterEffectsFrameInfo[] frames;
		
		// PhantomTexture
		PhantomTexture _drawableTexture;
		
		// Dimensions the layer will draw as
		float fDrawWidth;
		float fDrawHeight;
		
		// The texture used by this layer
		Texture2D texture2DImage;
		
		// Tilemap information
		PhantomTileMap tileMap;
		AnimatingTileMap animatingTilemap;
		
		// Sprite to render in place of the texture/image
		PhantomSprite pSprite_Replacement;
		
		// HydraSprite to render in place of the texture/image
		HydraSprite sprite_HydraSpriteReplacement;
		
		// Define Blending Mode for layer	*** default value here ***
		int iBlendingMode = 4412;
		
		// Booleans
		bool bIsUsingTilemap;	// If it is a tilemap, normally it is only a texture
		/// <summary>
		/// Set once Update starts the tilemap, so it starts only once per play. ResetHasAnimated
		/// clears it.
		/// </summary>
		bool bHasAnimated;
		bool bIsDisabled;
		
		// Toggled to true if we should be overriding the RenderTransform colors for the layer every time it is drawn
		bool bOverrideRenderTransformColor;
		
		// Temporary variables
		RenderTransform tempTransform;	// Used in hotspot
		/// <summary>
		/// tempTransform and tempPoint are overwritten by every Draw and GetCenterPointAtFrame
		/// call. GetWidth and GetHeight read whatever the last of those left behind.
		/// </summary>
		PhantomPoint tempPoint;
		
		// Color to be used if we OverrideRenderTransformColor
		PhantomColor _pColor_OverrideColor;
		
		// Anchored Clip Rect variables
		bool _bUseAnchorClipRect;
		/// <summary>
		/// Only used while _bUseAnchorClipRect is true. Draw maps it through the parent transform
		/// on each call.
		/// </summary>
		PhantomRect _pRect_AnchorClip = new PhantomRect( 0.0f, 0.0f, 1.0f, 1.0f );
		
		
		/********** Standard Functions **********/
		public PhantomAfterEffectsLayer()
		{
			// Setup default variable values
			frames = null;
			
			_drawableTexture = null;
			
			tileMap = null;
			
			bIsUsingTilemap = false;
			bHasAnimated = false;
			bIsDisabled = false;
			
			bOverrideRenderTransformColor = false;
			
			tempTransform = new RenderTransform();
			tempPoint = new PhantomPoint();
			
			if (pSprite_Replacement != null)
			{
				pSprite_Replacement.nullPointers();
			}
			
			pSprite_Replacement = null;
			sprite_HydraSpriteReplacement = null;
		}
		
		/********** Getters **********/	
		public PhantomRect pRect_AnchorClip
		{
			// By not returning the actual rect but a clone we avoid any instances where
			// we might accidentally modify the actual rect in the layer
			get
			{
				return _pRect_AnchorClip.Clone();
			}
			
			set
			{
				// The setter stores the reference itself; only reads are cloned.
				_pRect_AnchorClip = value;
			}
		}
		
		/********** Setup Functions **********/
		// USED BY SERIALIZER *** DO NOT CHANGE Frame/Tilemap FUNCTIONS ***
		// Given a preset FrameInfo list it will set the frames variable up with it as well as set the static texture
		// fNewDrawWidth would only be required if this layer is a static texture
		public void SetAfterEffectsDataManually(	PhantomAfterEffectsFrameInfo[] infoList, float fNewDrawWidth, float fNewDrawHeight, Texture2D texNewImage, 
													PhantomTexture texture, PhantomTileMap tileMapNew, AnimatingTileMap animTileMapNew, bool bNewUsingTileMap, 
													bool bNewHasAnimated, RenderTransform transNew, PhantomPoint newPoint )
		{
			// Fields are assigned as given, with no copying. Clone relies on this to hand over the
			// copies it has prepared.
			frames = infoList;
			fDrawHeight = fNewDrawHeight;
			fDrawWidth = fNewDrawWidth;
			texture2DImage = texNewImage;
			_drawableTexture = texture;
			tileMap = tileMapNew;
			animatingTilemap = animTileMapNew;
			bIsUsingTilemap = bNewUsingTileMap;
			bHasAnimated = bNewHasAnimated;
			tempTransform = transNew;
			tempPoint = newPoint;
		}
		
		/// <summary>
		/// The frames array, tileMap, texture, PhantomTexture and both replacement sprites are
		/// shared with this layer, so editing a frame affects both. The animating tilemap,
		/// transform and point get their own instances.
		/// </summary>
		public PhantomAfterEffectsLayer Clone()
		{
			// A temporary PhantomAfterEffectsLayer variable
			PhantomAfterEffectsLayer tempLayer = null;

			// Clone all relevant members
			float newDrawHeight = fDrawHeight;
			float newDrawWidth = fDrawWidth;
			Texture2D newTexImage = texture2DImage;
			PhantomTileMap newTileMap = tileMap;
			AnimatingTileMap newAnimTile = animatingTilemap;
			if( newAnimTile != null )
			{
				newAnimTile = newAnimTile.Clone();
			}
			bool newUsingTileMap = bIsUsingTilemap;
			bool newHasAnimated = bHasAnimated;
			
			RenderTransform newTransform = new RenderTransform();
			tempTransform.CopyTo( newTransform );
			
			PhantomPoint newPoint = tempPoint.Clone();
			
			// Create a temporary object
			tempLayer = new PhantomAfterEffectsLayer();
			
			// Run the manual setup on it - *** USES CURRENT LAYERS FRAMEINFO ***
			tempLayer.SetAfterEffectsDataManually( frames, newDrawWidth, newDrawHeight, newTexImage, _drawableTexture, newTileMap, newAnimTile, 
													newUsingTileMap, newHasAnimated, newTransform, newPoint );
			
			// Copy all appropriate variables over
			tempLayer.SetReplacementSprite( pSprite_Replacement );
			tempLayer.iBlendingMode = iBlendingMode;
			tempLayer.SetDisabled( bIsDisabled );
			
			// Copy our anchored clip rect
			tempLayer.pRect_AnchorClip = pRect_AnchorClip;
			tempLayer.SetUseAnchorClipRect( _bUseAnchorClipRect );
			
			tempLayer.SetReplacementHydraSprite( sprite_HydraSpriteReplacement );
			
			// The override colour is copied only when set, so a layer without one stays without.
			if( bOverrideRenderTransformColor )
			{
				tempLayer.SetColorForLayer( _pColor_OverrideColor );
			}
			
			// Return the created object
			return tempLayer;
		}
		
		public bool TextureIsNull()
		{
			return ( texture2DImage == null );
		}
		
		// Used by PhantomAfterEffectsSerializer
		// Given four pieces of information, set the texture one at a time
		// The texture name should be the filename, with no extension
		// No path shoudld be included
		public void SetAsTexture( float width, float height, PhantomAssetBundle bundle, string textureName )
		{
			SetAsTexture( width, height, bundle, textureName, string.Empty );
		}
		
		public void SetAsTexture( float width, float height, PhantomAssetBundle bundle, string textureName, string resourcePrefix )
		{
			// Set the new width and height
			fDrawWidth = width;
			fDrawHeight = height;
			
			// The extension is stripped before the path, so art\bg.png becomes art\bg and then bg.
			// Only backslashes count as separators.
			if ( textureName.LastIndexOf( '.' ) != -1 )
			{
				textureName = textureName.Remove(textureName.LastIndexOf('.'));
			}
			
			if (textureName.LastIndexOf( "\\" ) != -1)
			{
				textureName = textureName.Substring(textureName.LastIndexOf("\\") + 1);
			}
		
			// Create a new texture using our new width and height
			texture2DImage = (Texture2D)bundle.Load( textureName, resourcePrefix );
			
			
			// Drawn at the given width and height; GetWidth and GetHeight scale these by the frame
			// transform.
			_drawableTexture = new PhantomTexture( texture2DImage, fDrawWidth, fDrawHeight );
		}
		
		// Used by PhantomAfterEffectsSerializer
		// Given just a bundle, the name of a texture inside the bundle and a WIDTH and HEIGHT
		// create a new PhantomTexture for this layer
		public void SetAsTexture( PhantomAssetBundle assetBundle, string jsonFilePath, string jsonDirectory, Texture2D texture, string extractName, int screenWidth, int screenHeight )
		{
			if( extractName.LastIndexOf( '.' ) != -1 )
			{
				extractName = extractName.Remove( extractName.LastIndexOf( '.' ) );
			}
			
			if (extractName.LastIndexOf( "\\" ) != -1)
			{
				extractName = extractName.Substring( extractName.LastIndexOf("\\") + 1 );
			}
		
			_drawableTexture = new PhantomTexture( assetBundle, jsonFilePath, jsonDirectory, texture, extractName, screenWidth, screenHeight );
		}
		
		public void SetAsTexture( PhantomJSONData jsonData, string extractName, int screenWidth, int screenHeight )
		{
			if ( extractName.LastIndexOf( '.' ) != -1 )
			{
				extractName = extractName.Remove(extractName.LastIndexOf('.'));
			}
			
			if (extractName.LastIndexOf( "\\" ) != -1)
			{
				extractName = extractName.Substring(extractName.LastIndexOf("\\") + 1);
			}
			
			_drawableTexture = new PhantomTexture( jsonData, extractName, screenWidth, screenHeight );
		}
		
		// Used by PhantomAfterEffectsSerializer
		// TEXTURE - Every texture within a layer should be the same size
		// FRAME - Frames of the animation that should exist within the layer
		// RENDER - The width of an image when SCALE is 100%
		// RENDER - The height of an image when SCALE is 100%
		// RENDER - The amount of columns (horizontal axis) each image consists of
		// RENDER - The amount of rows (vertical axis) each image consists of 
		// ANIM - Speed to animate in frames per second
		public void SetAsTilemap(PhantomAssetBundle bundle, string textureName, float screenWidth, float screenHeight,
									int tileWidth, int tileHeight,
									float drawWidth, float drawHeight,
									float textureWidth, float textureHeight,
									int imageCount, int columns, int rows, int border,
									int startFrame, int endFrame, bool loops, float framesPerSecond, bool bHold )
		{
			// Call the same function with an empty prefix
			SetAsTilemap( 	bundle, textureName, screenWidth, screenHeight, tileWidth, tileHeight, drawWidth, drawHeight, 
							textureWidth, textureHeight, imageCount, columns, rows, border, startFrame, 
							endFrame, loops, framesPerSecond, bHold, string.Empty );
		}
		
		public void SetAsTilemap(	PhantomAssetBundle bundle, string textureName, float screenWidth, float screenHeight,
									int tileWidth, int tileHeight,
									float drawWidth, float drawHeight,
									float textureWidth, float textureHeight,
									int imageCount, int columns, int rows, int border,
									int startFrame, int endFrame, bool loops, float framesPerSecond, bool bHold, string resourcePrefix )
		{
			// Store the texture name
			string fullTextureName = textureName;
			
			// A temporary list of textures
			PhantomArrayList<PhantomTexture> textureList = new PhantomArrayList<PhantomTexture>();
			
			bIsUsingTilemap = true;
			bHasAnimated = false;
			
			fDrawWidth = drawWidth;
			fDrawHeight = drawHeight;
			
			// Loop over the number of textures we have and pull off the extensions/paths
			// and create the textures
			int numOfTextures = imageCount;
			int loopCounter;
			// imageCount must be at least 1, because textureList[0] below seeds the tilemap. Files
			// load as name.000, name.001 and so on.
			for( loopCounter = 0; loopCounter < numOfTextures; loopCounter++ )
			{
				// Re-take the full texture name
				textureName = fullTextureName;

				// Get rid of the extension on the texture name if there is one
				if ( textureName.LastIndexOf( '.' ) != -1 )
				{
					textureName = textureName.Remove( textureName.LastIndexOf('.') );				
				}
				
				// Get rid of the path if one was passed into the texture name
				if ( textureName.LastIndexOf( "\\" ) != -1 )
				{
					textureName = textureName.Substring( textureName.LastIndexOf("\\") + 1 );
				}
				
				// Create the new texture from our texture frame string and add it to the array list
				textureList.Add( new PhantomTexture( (Texture2D)bundle.Load( textureName + "." + loopCounter.ToString("D3"), resourcePrefix ), 
						// Convert the screen coordinates to texture coordinates
						textureWidth / screenWidth, textureHeight / screenHeight ) );
			}
			
			// Fill in the tileMap object using the width, height and number of tiles
			tileMap = new PhantomTileMap( textureList[0], fDrawWidth, fDrawHeight, (float)tileWidth, (float)tileHeight, 
											columns, rows, border,
											textureWidth, textureHeight );
			
			// i only counts how many; j walks textureList from 1. With imageCount 3 this adds
			// entries 1 and 2 in order.
			for (int i = numOfTextures - 1, j = 1; i > 0; --i, ++j)
			{
				tileMap.AddTexture( textureList[j], columns, rows, textureWidth, textureHeight );
			}
			
			// bHold selects the longer AnimatingTileMap constructor with the extra arguments;
			// otherwise the shorter one is used.
			if (bHold)
			{
				// Create a new animating tilemap with the values passed in
				animatingTilemap = new AnimatingTileMap( tileMap, startFrame, endFrame, framesPerSecond, loops,
														0.0f, endFrame, startFrame );
			}
			else
			{
				// Create a new animating tilemap with the values passed in
				animatingTilemap = new AnimatingTileMap( tileMap, startFrame, endFrame, framesPerSecond, loops );
			}
		}
		
		// Used by PhantomAfterEffectsSerializer
		// Given all the required information needed to build a tilemap with irregular sized tiles
		public void SetAsTilemap(	PhantomAssetBundle assetBundle, string[] jsonFileArray, string jsonDirectory, Texture2D[] textureArray, 
									string framePattern, int screenWidth, int screenHeight,
									float drawWidth, float drawHeight,
									bool loops, float framesPerSecond, bool bHold )
		{
			if ( framePattern.LastIndexOf( '.' ) != -1 )
			{
				framePattern = framePattern.Remove( framePattern.LastIndexOf('.') );
			}
			
			if (framePattern.LastIndexOf( "\\" ) != -1)
			{
				framePattern = framePattern.Substring(framePattern.LastIndexOf("\\") + 1);
			}
		
			bIsUsingTilemap = true;
			bHasAnimated = false;
			
			tileMap = new PhantomTileMap( assetBundle, jsonFileArray, jsonDirectory, textureArray, framePattern, screenWidth, screenHeight );
			
			// Scale all the tiles to the modified size and pass that into the tilemap
			tileMap.ScaleIrregularTextures( drawWidth / tileMap.GetDrawWidth(), drawHeight / tileMap.GetDrawHeight() );
			
			if ( bHold )
			{
				// Create a new animating tilemap with the values passed in
				animatingTilemap = new AnimatingTileMap( tileMap, 0, tileMap.GetNumFrames() - 1, framesPerSecond, loops,
														0.0f, tileMap.GetNumFrames() - 1, 0 );
			}
			else
			{
				// Create a new animating tilemap with the values passed in
				animatingTilemap = new AnimatingTileMap( tileMap, 0, tileMap.GetNumFrames() - 1, framesPerSecond, loops );
			}
		}

		public void SetAsTilemap(	PhantomJSONData jsonData, string framePattern, int screenWidth, int screenHeight,
									float drawWidth, float drawHeight, bool loops, float framesPerSecond, bool bHold )
		{
			if ( framePattern.LastIndexOf( '.' ) != -1 )
			{
				framePattern = framePattern.Remove( framePattern.LastIndexOf( '.' ) );
			}
			
			if ( framePattern.LastIndexOf( "\\" ) != -1 )
			{
				framePattern = framePattern.Substring( framePattern.LastIndexOf("\\") + 1 );
			}
		
			bIsUsingTilemap = true;
			bHasAnimated = false;
			
			tileMap = new PhantomTileMap( jsonData, framePattern, screenWidth, screenHeight );
			
			// Scale all the tiles to the modified size and pass that into the tilemap
			tileMap.ScaleIrregularTextures( drawWidth / tileMap.GetDrawWidth(), drawHeight / tileMap.GetDrawHeight() );
			
			if ( bHold )
			{
				// Create a new animating tilemap with the values passed in
				animatingTilemap = new AnimatingTileMap( tileMap, 0, tileMap.GetNumFrames() - 1, framesPerSecond, loops,
														0.0f, tileMap.GetNumFrames() - 1, 0 );
			}
			else
			{
				// Create a new animating tilemap with the values passed in
				animatingTilemap = new AnimatingTileMap( tileMap, 0, tileMap.GetNumFrames() - 1, framesPerSecond, loops );
			}
		}
					
		private void SetupTransformWithBlendingType( RenderTransform transform )
		{
			// Only 4420 turns additive on. Any other mode leaves bAdditive at the false that
			// CopyToTransformAndDefault set.
			if ( iBlendingMode == 4420 )
			{
				transform.bAdditive = true;
			}
		}
		
		// USED BY THE SERIALIZER - DO NOT CHANGE CreateNewFrames/AddFrame functions *** DIRECTLY DEPENDS ON JSON LAYOUT ***
		// Given the number of frames we will have, this function creates a new list of frame info objects
		public void CreateNewFrames( int iNumOfFrames )
		{
			frames = new PhantomAfterEffectsFrameInfo[iNumOfFrames];
		}
		
		// Given a frame ID and frame info, sets that frames info object to the one passed in
		public void AddFrame( int iFrameID, PhantomAfterEffectsFrameInfo info )
		{
			// iFrameID must be below the count passed to CreateNewFrames. Slots never filled stay
			// null until CleanFrameInfo.
			frames[iFrameID] = info;
		}
		
		// Returns the number of frames within frame we have created
		public int GetFrameCount()
		{
			// Throws if no frames have been created yet.
			return frames.Length;
		}
		
		// Returns true if this layer is using a tilemap, false otherwise
		public bool IsATilemap()
		{
			return bIsUsingTilemap;
		}
		
		// Resets hasAnimated for the layer ( Used when we restart looping animations )
		public void ResetHasAnimated()
		{
			if ( bIsUsingTilemap )
			{
				bHasAnimated = false;
			}
		}
		
		// Start/Stop the replacement sprite animating, if there is one
		public void StartAnimating()
		{
			if ( pSprite_Replacement != null )
			{
				pSprite_Replacement.StartAnimation();
			}
			
			if ( sprite_HydraSpriteReplacement != null )
			{
				sprite_HydraSpriteReplacement.Start();
			}
		}
		
		public void StopAnimating()
		{
			if ( pSprite_Replacement != null )
			{
				pSprite_Replacement.StopAnimation();
			}
			
			if ( sprite_HydraSpriteReplacement != null )
			{
				sprite_HydraSpriteReplacement.Stop();
			}
		}
		
		// Flips the playback for the animating tilemap
		public void FlipPlayback()
		{
			if ( bIsUsingTilemap )
			{
				// Every SetAsTilemap overload sets animatingTilemap together with bIsUsingTilemap.
				animatingTilemap.FlipPlayback();
			}
		}
		
		// Runs the update for the animating tilemap
		public void Update( int currentFrame )
		{
			// Figure out if we should be animating or not and if we our tilemap is not already animating and we are allowed to animate it, START ANIMATING!
			if ( ( frames != null ) && ( bIsUsingTilemap ) )
			{
				// currentFrame is not range-checked here. A tilemap starts once, on the first
				// frame with opacity above zero. Later frames with zero opacity do not stop it.
				if ( ( !animatingTilemap.IsAnimating() ) && ( !bHasAnimated ) && ( frames[currentFrame].ShouldBeAnimating() ) )
				{
					bHasAnimated = true;
					animatingTilemap.StartAnimating();					
				}
				
				// Runs on every call, even before the tilemap has started.
				animatingTilemap.Update();
			}
		}
		
		// Draws a layer given the current frame we are on from the PhantomAfterEffects class
		public void Draw( float xOffset, float yOffset, int frame, PhantomPoint centerPoint, RenderTransform transform )
		{
			// If we are current disabled we don't have anything to do
			if ( bIsDisabled )
			{
				return;
			}
			
			// Compute and create the AnchorClipRect if we are using one
			if ( _bUseAnchorClipRect )
			{
				// If we have a transform passed in we have to modify the stage to fit with
				// the data in the transform, if not create a new one which will not modify the stage
				if ( transform == null )
				{
					// Once created here, transform is non-null, so the position code below also
					// takes the parent-transform path.
					transform = new RenderTransform();
				}
				
				// Setup the variables from the anchor rectangle
				PhantomPoint pAnchorCenter = pRect_AnchorClip.Center();
				float fAnchorWidth = pRect_AnchorClip.w;
				float fAnchorHeight = pRect_AnchorClip.h;
				
				// Translate the center over with relation to the passed in center
				pAnchorCenter.x -= centerPoint.x;
				pAnchorCenter.y -= centerPoint.y;
				
				// Scale the width/height and anchor center with our transforms scale values
				pAnchorCenter.x *= transform.xScale * transform.globalScale;
				pAnchorCenter.y *= transform.yScale * transform.globalScale;
				fAnchorWidth *= transform.xScale * transform.globalScale;
				fAnchorHeight *= transform.yScale * transform.globalScale;
				
				// Check for flips on our transform, and if so, flip the direction of our translated anchor center accordingly
				if ( transform.horizFlip )
				{
					pAnchorCenter.x *= -1;
				}
				if ( transform.vertFlip )
				{
					pAnchorCenter.y *= -1;
				}
				
				// Rotate our anchor center around our stages center
				pAnchorCenter = pAnchorCenter.RotateAroundPointWithAspectRatio( new PhantomPoint( 0.0f, 0.0f ), transform.rotate * PhantomUtil.kDegreesToRadians, DrawUtils.GetAspectRatio() );
				
				// Translate the center back over by adding the center passed in and adding any offsets
				pAnchorCenter.x += centerPoint.x;
				pAnchorCenter.y += centerPoint.y;
				pAnchorCenter.x += xOffset;
				pAnchorCenter.y += yOffset;
				
				// Create our new clip based upon our center and width/height already figured out
				PhantomRect pAnchorClip = PhantomUtil.CreateRectFromCenterCoord( pAnchorCenter.x, pAnchorCenter.y, fAnchorWidth, fAnchorHeight );
				// Pushed here and removed after drawing. Each add must be matched by
				// RemoveLastClipRectAdded.
				DrawUtils.AddClipRect( pAnchorClip );
			}
			
			// If we have frame info ( Otherwise we don't have anything to draw )
			if ( frames != null )
			{
				if( ( frame >= 0 ) && ( frame < frames.Length ) )
				{
					// The tempTransform object is overwritten with the frame information 
					//		and all defaults are set.
					frames[frame].CopyToTransformAndDefault( tempTransform );
					
					// Sets tempTransform bAdditive according to the blending mode
					SetupTransformWithBlendingType( tempTransform );
					
					// If we are overriding the colors copied over from the framesInfo, we need to set the colors
					if( bOverrideRenderTransformColor )
					{
						tempTransform.color.r = _pColor_OverrideColor.r;
						tempTransform.color.g = _pColor_OverrideColor.g;
						tempTransform.color.b = _pColor_OverrideColor.b;
					}
					
					// Copy the x and y center points over to the temp point
					tempPoint.x = frames[frame].xPos;
					tempPoint.y = frames[frame].yPos;
					
					// If we have a transform passed in we have to modify the stage to fit with
					// the data in the transform, if not create a new one which will not modify the stage
					if ( transform != null )
					{
						// Worked example: frame x 110, centre x 100, xScale 2, globalScale 1,
						// horizFlip on. The offset from centre is 10, scaled to 20, flipped to
						// -20, rotated, then shifted back to 80 before xOffset.
						tempPoint.x -= centerPoint.x;
						tempPoint.y -= centerPoint.y;
						
						// The parent colour multiplies after the override, so an overridden layer
						// is still tinted and faded by its parent.
						tempTransform.color	.r *= transform.color	.r;
						tempTransform.color	.g *= transform.color	.g;
						tempTransform.color	.b *= transform.color	.b;
						tempTransform.color	.a *= transform.color	.a;
						
						tempTransform.globalScale *= transform.globalScale;
						
						tempTransform.xScale *= transform.xScale;
						tempTransform.yScale *= transform.yScale;
						tempTransform.rotate += transform.rotate;
						
						tempPoint.x *= transform.globalScale * transform.xScale;
						tempPoint.y *= transform.globalScale * transform.yScale;
						
						tempTransform.horizFlip ^= transform.horizFlip;
						tempTransform.vertFlip ^= transform.vertFlip;
						
						// XOR means a parent flip or additive setting toggles the frame's own
						// value rather than forcing it on.
						tempTransform.bAdditive ^= transform.bAdditive;
						
						if ( transform.horizFlip )
						{
							tempPoint.x *= -1;
						}
						
						if ( transform.vertFlip )
						{
							tempPoint.y *= -1;
						}
						
						tempPoint = tempPoint.RotateAroundPointWithAspectRatio( new PhantomPoint( 0.0f, 0.0f ), transform.rotate * PhantomUtil.kDegreesToRadians, DrawUtils.GetAspectRatio() );
						
						tempPoint.x += centerPoint.x;
						tempPoint.y += centerPoint.y;
					}
					
					tempPoint.x += xOffset;
					tempPoint.y += yOffset;
					
					// Precedence is PhantomSprite, then HydraSprite, then tilemap, then static
					// texture. Only one of them draws.
					if ( pSprite_Replacement != null )
					{
						// Draw the replacement sprite instead of the texture/tilemap
						pSprite_Replacement.SetModifierRenderTransform( tempTransform );
						pSprite_Replacement.SetMidPosition( tempPoint );
						pSprite_Replacement.Update();
						pSprite_Replacement.Draw();
												
					}
					else if ( sprite_HydraSpriteReplacement != null )
					{
						// HydraSprite receives only the position; the frame's scale, rotation and
						// opacity are not passed to it.
						sprite_HydraSpriteReplacement.MidPosition = tempPoint;
						sprite_HydraSpriteReplacement.Draw();
					}
					else if ( bIsUsingTilemap )
					{
						// Draw the tilemap
						animatingTilemap.DrawMid( tempPoint.x, tempPoint.y, animatingTilemap.GetCurrentFrame(), new PhantomRect(), tempTransform );
					}
					else
					{
						if ( _drawableTexture != null )
						{
							_drawableTexture.DrawMid( tempPoint, tempTransform );
						}
					}
				}
	
			}
			
			// If we have clip rect's ( Has to be done after we are done clipping in ) remove the old one
			if ( _bUseAnchorClipRect )
			{
				DrawUtils.RemoveLastClipRectAdded();
			}
		}
		
		// Given a PhantomSprite, set this layer to draw that sprite instead of the texture
		public void SetReplacementSprite( PhantomSprite pSprite )
		{
			pSprite_Replacement = pSprite;
			if ( pSprite_Replacement != null )
			{
				// Places the sprite at the last computed layer point until the next Draw moves it.
				pSprite_Replacement.SetMidPosition( tempPoint );
			}
		}
		
		// Given a HydraSprite, set this layer to draw that sprite instead of the texture
		public void SetReplacementHydraSprite( HydraSprite pSprite )
		{
			sprite_HydraSpriteReplacement = pSprite;
		}
		
		// Setter for the blending mode
		public void SetBlendingMode( int iBlendingMode )
		{
			this.iBlendingMode = iBlendingMode;
		}
		
		// Setter for the isDisabled boolean
		public void SetDisabled( bool bIsDisabled )
		{
			this.bIsDisabled = bIsDisabled;
		}
		
		
		// Given the current frame, this function will return the center point at which the layer is drawn
		// INPUTS:	FRAME - The timeline frame we are on
		//			CENTER - Center of the area to draw
		//			XOFFSET - The x offset from the area to draw
		//			YOFFSET - The y offset from the area to draw
		//			TRANSFORM - Render transform to modify the postition and scale
		// OUTPUT:	LAYERCENTER - Center frame point at which the layer is drawn
		public PhantomPoint GetCenterPointAtFrame(float xOffset, float yOffset, int nFrame, RenderTransform transform, PhantomPoint center)
		{
			// Transform the frame information, passing in transform and store into tempTransform
			GetTrueFrameTransform(nFrame, transform);
			
			// Get the center point frame information
			GetTrueFrameCenterPoint(xOffset, yOffset, nFrame, center, transform);
						
			// tempPoint is overwritten on the next call, hence the clone.
			return tempPoint.Clone();	//let the caller destroy the returned point
		}
		
		private void GetTrueFrameTransform(int nFrame, RenderTransform inTransform)
		{
			// nFrame is not range-checked. Unlike Draw, only alpha, rotation and scales are
			// overwritten; other tempTransform fields keep earlier values before the parent is
			// applied.
			frames[nFrame].CopyToTransform(tempTransform);
			
			if (inTransform != null)
			{
				tempTransform.color	.r *= inTransform.color	.r;
				tempTransform.color	.g *= inTransform.color	.g;
				tempTransform.color	.b *= inTransform.color	.b;
				tempTransform.color	.a *= inTransform.color	.a;
				
				tempTransform.globalScale *= inTransform.globalScale;
				
				tempTransform.xScale *= inTransform.xScale;
				tempTransform.yScale *= inTransform.yScale;
				tempTransform.rotate += inTransform.rotate;
				
				tempTransform.horizFlip ^= inTransform.horizFlip;
				tempTransform.vertFlip ^= inTransform.vertFlip;
				
				tempTransform.bAdditive ^= inTransform.bAdditive;
			}
		}
		
		private void GetTrueFrameCenterPoint(float xOffset, float yOffset, int nFrame, PhantomPoint inCenter, RenderTransform inTransform)
		{
			// Same mapping as the layer position in Draw.
			tempPoint.x = frames[nFrame].xPos;
			tempPoint.y = frames[nFrame].yPos;
			
			if (inTransform != null)
			{
				tempPoint.x -= inCenter.x;
				tempPoint.y -= inCenter.y;
				
				tempPoint.x *= inTransform.globalScale * inTransform.xScale;
				tempPoint.y *= inTransform.globalScale * inTransform.yScale;
				
				if (inTransform.horizFlip)
				{
					tempPoint.x *= -1;
				}
				
				if (inTransform.vertFlip)
				{
					tempPoint.y *= -1;
				}
				
				tempPoint = tempPoint.RotateAroundPointWithAspectRatio(	new PhantomPoint(0.0f, 0.0f), 
					                                                    inTransform.rotate * PhantomUtil.kDegreesToRadians, 
					                                                    DrawUtils.GetAspectRatio());
				
				tempPoint.x += inCenter.x;
				tempPoint.y += inCenter.y;
			}
			
			tempPoint.x += xOffset;
			tempPoint.y += yOffset;
		}
		
		public void SetColorForLayer( PhantomColor pColor )
		{
			bOverrideRenderTransformColor = true;
			// Replaces r, g and b only; alpha still comes from the frame opacity. Nothing here
			// clears the override once it is set.
			_pColor_OverrideColor = pColor;
		}
		
		public PhantomAfterEffectsFrameInfo GetFrame( int iFrameID )
		{
			// Out-of-range or unfilled frames log an error and return null, so callers must check
			// the result.
			if ( ( iFrameID >= 0 ) && ( iFrameID < frames.Length ) && ( frames[ iFrameID ] != null ) )
			{
				return frames[ iFrameID ];
			}
			
			Debug.LogError( "=== PhantomAfterEffectsLayer GetFrame Error: " + iFrameID + " is not a valid Frame ID. ===" );			
			return null;
		}
		
		public void SetDrawWidthAndHeight( float fWidth, float fHeight )
		{
			fDrawWidth = fWidth;
			fDrawHeight = fHeight;
		}
		
		public float GetDrawHeight()
		{
			return fDrawHeight;
		}
		
		public float GetDrawWidth()
		{
			return fDrawWidth;
		}
		
		public float GetHeight()
		{
			// Uses the scale left in tempTransform by the last Draw or GetCenterPointAtFrame.
			return ( fDrawHeight * tempTransform.yScale ) * tempTransform.globalScale;
		}
		
		public float GetWidth()
		{
			return ( fDrawWidth * tempTransform.xScale ) * tempTransform.globalScale;
		}
		
		public PhantomSprite GetReplacementSprite()
		{
			return pSprite_Replacement;
		}
		
		public HydraSprite GetReplacementHydraSprite()
		{
			return sprite_HydraSpriteReplacement;
		}
		
		/********** Setters **********/
		public void SetAnchorClipRect( PhantomRect pRect_Clip )
		{
			_bUseAnchorClipRect = true;
			// Setting a rect also enables clipping. SetUseAnchorClipRect(false) turns clipping off
			// but keeps the rect.
			pRect_AnchorClip = pRect_Clip;
		}
		
		public void SetUseAnchorClipRect( bool bUse )
		{
			_bUseAnchorClipRect = bUse;
		}
		
		// Cleans out any frame info that isn't set
		// THIS IS NECESSARY FOR SAFETY OF VISUAL CORRECTNESS.
		public void CleanFrameInfo()
		{
			// Loop over the frames and replace the nulls with the previous frame
			for (int i = 1; i < frames.Length; ++i)
			{
				// Forward fill: [A, null, null, B] becomes [A, A, A, B], with the filled slots
				// sharing A. A null at index 0 stays null.
				if ( frames[ i ] == null )
				{
					frames[ i ] = frames[ i - 1 ];
				}
			}
		}
	}
}
