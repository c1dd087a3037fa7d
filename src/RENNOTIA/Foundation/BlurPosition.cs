/*
 * Holds one draw position: a coordinate, a draw flag, a render transform and three tile indices.
 * Only the five-argument constructor marks the position for drawing. The other two constructors
 * leave it undrawn, and the parameterless one places the coordinate at (-1000, -1000).
 */
using System;

using UnityEngine;
using TextAsset = UnityEngine.TextAsset;
using GUI = UnityEngine.GUI;
using GUIStyleState = UnityEngine.GUIStyleState;
using GUILayout = UnityEngine.GUILayout;
using int32 = System.Int32;
using Debug = System.Diagnostics.Debug;

namespace RENNOTIA.Foundation
{
    ///////////////////////////////////////////////////////////
    //											             //
    //				BlurPosition                             //
    //											             //
    ///////////////////////////////////////////////////////////
    public class BlurPosition
    {
        public PhantomPoint coord;
        public bool draw;
        public RenderTransform trans;
        public int tile;
        public int startTile;
        public int endTile;

        public BlurPosition(PhantomPoint newCoord, RenderTransform newTrans, int newTile, int newStartTile, int newEndTile)
        {
            coord = newCoord;
            trans = newTrans;
            draw = true;
            tile = newTile;
            startTile = newStartTile;
            endTile = newEndTile;
        }

        /// <summary>
        /// Assigns only the coordinate, so trans and the tile fields keep their default values.
        /// </summary>
        public BlurPosition(PhantomPoint newCoord)
        {
            coord = newCoord;
            draw = false;
        }

        public BlurPosition()
        {
            coord = new PhantomPoint(-1000.0f, -1000.0f);
            draw = false;
        }
    };
}
