using UnityEngine;

namespace RENNOTIA
{
	namespace Foundation
	{
		namespace Slot
		{
			namespace Hydra
			{	
				namespace RoyalSeries
				{
					namespace GameOfDragonsI
					{
//--------------------------------------------------------------------------------
#region AssetMapClass
//--------------------------------------------------------------------------------
						public class GameOfDragonsIAssetMap : AssetMap
						{	
							/// <summary>
							/// Five help pages, filled in order from HelpScreen_01 to
							/// HelpScreen_05.
							/// </summary>
							public PhantomTexture[] pTextures_HelpPages;
							public PhantomTexture   pTexture_ReelPlateDrawable;
							public PhantomTexture   pTexture_FSReelPlateDrawable;
							public PhantomTexture   pTexture_FSInfotext;

							/// <summary>
							/// Tiles are listed in symbol-ID order, so each symbol constant is also
							/// that symbol's tile index in this map.
							/// </summary>
							public PhantomTileMap   pTileMap_MainStaticSymbols;
							public PhantomTileMap   pTileMap_BonusStaticSymbol;
							public PhantomTileMap   pTileMap_BonusAnim;	
							public PhantomTileMap   pTileMap_WildAnim;
							public PhantomTileMap   pTileMap_InfoText;
							public PhantomTileMap   pTileMap_FSAwarded;
							
							/// <summary>
							/// Indexed by symbol ID and sized SYMBOL_COUNT (19); InitializeAssets
							/// fills every slot from 0 to 18.
							/// </summary>
							public AnimatingTileMap[] pAnimTilemaps_Main;
                            
                            public PhantomFont pFont_InfoBoxWin;
							public PhantomFont pFont_SymbolFont;
						
							public MathLoader mathLoader_GC;

							/// <summary>
							/// Starts as a default PhantomSample, so the field is not null before
							/// InitializeAssets replaces it with the loaded clip.
							/// </summary>
							public PhantomSample pSample_BONUS_TRIGGERED = new PhantomSample();

							/// <summary>
							/// Passes the atlas straight to the AssetMap base and does nothing
							/// else.
							/// </summary>
							public GameOfDragonsIAssetMap(Atlas atlas):base(atlas){}
							
							protected override void InitAssetConfigs()
							{
								// Keeps whatever the base class sets up before this game's bundle
								// config is added.
								base.InitAssetConfigs();
								int i;
								// The paytable name added to this config is the same name that is
								// passed to GetMathLoader in InitializeAssets.
								AssetConfig config=new AssetConfig("GameOfDragonsI.unity3d");

								//main anims, nonalphas
								for(i=1; i<=6; i++)
									config.AddFileToLoad(new JsonAssetData("NonAlpha"+i));

								//main anims, alphas
								config.AddFileToLoad(new JsonAssetData("Alpha1"));
								config.AddFileToLoad(new JsonAssetData("Alpha2"));
								
								//fonts	
								config.AddFileToLoad(new JsonAssetData("Fonts"));
								
								//Paytables
								config.AddFileToLoad(new AssetData("GameOfDragons96",AssetType.Text));
								
								//Sounds
								config.AddFileToLoad(new AssetData("BONUS_TRIGGERED",AssetType.Audio));//BONUS_TRIGGERED
								
								// This single config carries every file for the game and is
								// appended to assetConfigs rather than replacing it.
								assetConfigs.Add(config);
							}						

							protected override void InitializeAssets()
							{							
							// The base and free-spin reel plates are both read from the same
							// Reelplate entry.
							pTexture_ReelPlateDrawable=GetPhantomTextureFromJSON("Reelplate");
							pTexture_FSReelPlateDrawable=GetPhantomTextureFromJSON("Reelplate");
							// The free-spin info text is Infotext_06, the entry just past the five
							// Infotext frames placed in pTileMap_InfoText.
							pTexture_FSInfotext=GetPhantomTextureFromJSON("Infotext_06");
							
							int i;
							pTextures_HelpPages=new PhantomTexture[5];
							// i runs from 0 to 4 and the name uses i+1, so index 0 holds
							// HelpScreen_01 and index 4 holds HelpScreen_05.
							for(i=0; i<5; i++)
								pTextures_HelpPages[i]=GetPhantomTextureFromJSON("HelpScreen_0"+(i+1));
							
							// The order must follow the symbol constants, from WildSymbol at 0 to
							// BonusSymbol at 18, giving 19 entries. Inserting or moving a name
							// shifts every later symbol onto the wrong tile.
							string []strAtlasEntryNames_MainStatic={"WildSymbol"
                                                          ,"GirlSymbol"
														  ,"IngotsSymbol" 
													      ,"BonsaiSymbol"
														  ,"KoiSymbol"                                                          
														  ,"CraneSymbol"                                                       
														  ,"AceSymbol"
														  ,"KingSymbol"
														  ,"QueenSymbol"
														  ,"JackSymbol"
														  ,"TenSymbol"                                                                 
														  ,"NineSymbol"
														  ,"AceProgressiveSymbol"
														  ,"KingProgressiveSymbol"
														  ,"QueenProgressiveSymbol"
														  ,"JackProgressiveSymbol"
														  ,"TenProgressiveSymbol"
														  ,"NineProgressiveSymbol"
														  ,"BonusSymbol"
														  ,};

							string []strAtlasEntryNames_BonusStatic={"BonusSymbol"};

							string []strAtlasEntryNames_Awarded={"FSAwarded"};

							// Sized to match the loops below, which produce 30 bonus frames and 19
							// wild frames.
							string []strAtlasEntryNames_BonusAnim=new string[30];
							string []strAtlasEntryNames_WildAnim=new string[19];

							for(i=1; i<=30; i++){
								// Pads one-digit numbers with a zero: i = 7 gives Bonus_07 at
								// index 6, and i = 12 gives Bonus_12 at index 11.
								if(i<10)
									strAtlasEntryNames_BonusAnim[i-1]="Bonus_0"+i;
								else
									strAtlasEntryNames_BonusAnim[i-1]="Bonus_"+i;
							}

							for(i=1; i<=19; i++){
								if(i<10)							
									strAtlasEntryNames_WildAnim[i-1]="Wild_0"+i;							
								else							
									strAtlasEntryNames_WildAnim[i-1]="Wild_"+i;
							}	
							
							string []strAtlasEntryNames_InfoText=new string[5];
							// i only runs from 1 to 5, so the fixed 0 prefix always yields
							// Infotext_01 to Infotext_05.
							for(i=1; i<=5; i++)
								strAtlasEntryNames_InfoText[i-1]="Infotext_0"+i;							
							
							pTileMap_MainStaticSymbols=GetPhantomTileMap(strAtlasEntryNames_MainStatic);  
							pTileMap_BonusAnim=GetPhantomTileMap(strAtlasEntryNames_BonusAnim);
							pTileMap_WildAnim=GetPhantomTileMap(strAtlasEntryNames_WildAnim);
							pTileMap_BonusStaticSymbol=GetPhantomTileMap(strAtlasEntryNames_BonusStatic);
							pTileMap_InfoText=GetPhantomTileMap(strAtlasEntryNames_InfoText);
							pTileMap_FSAwarded=GetPhantomTileMap(strAtlasEntryNames_Awarded);
							
							// The wild entry at index 0 runs over the 19-entry wild map, and its
							// 18 is that map's last index.
							pAnimTilemaps_Main=new AnimatingTileMap[GameOfDragonsISlotEnums.SYMBOL_COUNT];

							//wild animates (break apart and animate 1-19)
							pAnimTilemaps_Main[0]=new AnimatingTileMap(pTileMap_WildAnim, pTileMap_WildAnim, 0, 0, 18, 16.0f, false, 0.0f);    

							//static symbols need a pto, so make them pass through animating tilemaps		
							pAnimTilemaps_Main[GameOfDragonsISlotEnums.SYMBOL_GIRL]=
								           new AnimatingTileMap(pTileMap_MainStaticSymbols, null, GameOfDragonsISlotEnums.SYMBOL_GIRL, 0,0, 16.0f);  
							
							// Static symbols pass null as the second map and use their own symbol
							// ID as the tile index. This works only because the main static map is
							// listed in symbol-ID order.
							pAnimTilemaps_Main[GameOfDragonsISlotEnums.SYMBOL_CRANE]=
								           new AnimatingTileMap(pTileMap_MainStaticSymbols, null, GameOfDragonsISlotEnums.SYMBOL_CRANE, 0,0, 16.0f);  
							
							pAnimTilemaps_Main[GameOfDragonsISlotEnums.SYMBOL_KOI]=
								           new AnimatingTileMap(pTileMap_MainStaticSymbols, null, GameOfDragonsISlotEnums.SYMBOL_KOI, 0,0, 16.0f); 	
							
							pAnimTilemaps_Main[GameOfDragonsISlotEnums.SYMBOL_BONSAI]=
								           new AnimatingTileMap(pTileMap_MainStaticSymbols, null, GameOfDragonsISlotEnums.SYMBOL_BONSAI, 0,0, 16.0f); 	
							
							pAnimTilemaps_Main[GameOfDragonsISlotEnums.SYMBOL_INGOTS]=
								           new AnimatingTileMap(pTileMap_MainStaticSymbols, null, GameOfDragonsISlotEnums.SYMBOL_INGOTS, 0,0, 16.0f);	
							
							pAnimTilemaps_Main[GameOfDragonsISlotEnums.SYMBOL_ACE]=
								           new AnimatingTileMap(pTileMap_MainStaticSymbols, null, GameOfDragonsISlotEnums.SYMBOL_ACE, 0,0, 16.0f);	
							
							pAnimTilemaps_Main[GameOfDragonsISlotEnums.SYMBOL_KING]=
								           new AnimatingTileMap(pTileMap_MainStaticSymbols, null, GameOfDragonsISlotEnums.SYMBOL_KING, 0,0, 16.0f);	
							
							pAnimTilemaps_Main[GameOfDragonsISlotEnums.SYMBOL_QUEEN]=
								           new AnimatingTileMap(pTileMap_MainStaticSymbols, null, GameOfDragonsISlotEnums.SYMBOL_QUEEN, 0,0, 16.0f);	
							
							pAnimTilemaps_Main[GameOfDragonsISlotEnums.SYMBOL_JACK]=
								           new AnimatingTileMap(pTileMap_MainStaticSymbols, null, GameOfDragonsISlotEnums.SYMBOL_JACK, 0,0, 16.0f);	
							
							pAnimTilemaps_Main[GameOfDragonsISlotEnums.SYMBOL_TEN]=
								           new AnimatingTileMap(pTileMap_MainStaticSymbols, null, GameOfDragonsISlotEnums.SYMBOL_TEN, 0,0, 16.0f);	
							
							pAnimTilemaps_Main[GameOfDragonsISlotEnums.SYMBOL_NINE]=
								           new AnimatingTileMap(pTileMap_MainStaticSymbols, null, GameOfDragonsISlotEnums.SYMBOL_NINE, 0,0, 16.0f);	
							
							// The progressive variants, IDs 12 to 17, read the ProgressiveSymbol
							// tiles at those same indexes of the main static map.
							pAnimTilemaps_Main[GameOfDragonsISlotEnums.SYMBOL_GAME_OF_DRAGONS_I_SYMBOL_ACE]=
								           new AnimatingTileMap(pTileMap_MainStaticSymbols, null, GameOfDragonsISlotEnums.SYMBOL_GAME_OF_DRAGONS_I_SYMBOL_ACE, 0,0, 16.0f);	
							
							pAnimTilemaps_Main[GameOfDragonsISlotEnums.SYMBOL_GAME_OF_DRAGONS_I_SYMBOL_KING]=
								           new AnimatingTileMap(pTileMap_MainStaticSymbols, null, GameOfDragonsISlotEnums.SYMBOL_GAME_OF_DRAGONS_I_SYMBOL_KING, 0,0, 16.0f);	
							
							pAnimTilemaps_Main[GameOfDragonsISlotEnums.SYMBOL_GAME_OF_DRAGONS_I_SYMBOL_QUEEN]=
								           new AnimatingTileMap(pTileMap_MainStaticSymbols, null, GameOfDragonsISlotEnums.SYMBOL_GAME_OF_DRAGONS_I_SYMBOL_QUEEN, 0,0, 16.0f);	
							
							pAnimTilemaps_Main[GameOfDragonsISlotEnums.SYMBOL_GAME_OF_DRAGONS_I_SYMBOL_JACK]=
								           new AnimatingTileMap(pTileMap_MainStaticSymbols, null, GameOfDragonsISlotEnums.SYMBOL_GAME_OF_DRAGONS_I_SYMBOL_JACK, 0,0, 16.0f);	
							
							pAnimTilemaps_Main[GameOfDragonsISlotEnums.SYMBOL_GAME_OF_DRAGONS_I_SYMBOL_TEN]=
								           new AnimatingTileMap(pTileMap_MainStaticSymbols, null, GameOfDragonsISlotEnums.SYMBOL_GAME_OF_DRAGONS_I_SYMBOL_TEN, 0,0, 16.0f);	
							
							pAnimTilemaps_Main[GameOfDragonsISlotEnums.SYMBOL_GAME_OF_DRAGONS_I_SYMBOL_NINE]=
								           new AnimatingTileMap(pTileMap_MainStaticSymbols, null, GameOfDragonsISlotEnums.SYMBOL_GAME_OF_DRAGONS_I_SYMBOL_NINE, 0,0, 16.0f);	
							
							// The bonus symbol uses the 30-frame bonus animation map instead of
							// the BonusSymbol tile at index 18 of the main map; 29 is that map's
							// last index.
							pAnimTilemaps_Main[GameOfDragonsISlotEnums.SYMBOL_BONUS]=
								           new AnimatingTileMap(pTileMap_BonusAnim, pTileMap_BonusAnim, 2, 2, 29, 16.0f, false, 0.0f);	
							// Looked up by the same name the audio file was added under in
							// InitAssetConfigs.
							pSample_BONUS_TRIGGERED=GetPhantomSample("BONUS_TRIGGERED");

							// Both fonts come from the Fonts sheet and are told apart by their
							// name prefix.
							pFont_InfoBoxWin=GetPhantomFont("Fonts","InfoBoxWinFont_");
							pFont_SymbolFont=GetPhantomFont("Fonts","SymbolFont_");

							// Builds the game's math from the GameOfDragons96 paytable text added
							// in InitAssetConfigs.
							mathLoader_GC=GetMathLoader("GameOfDragons96", false, false);
							}
						}
#endregion
					}
				}
			}
		}
	}
}
