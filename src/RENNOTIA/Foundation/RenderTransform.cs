/*
 * Holds the drawing settings for one rendered object: rotation, pivot, color, overall and per-axis
 * scale, flips and an additive flag. Reset sets the neutral values that each constructor starts
 * from. CopyTo and the copy constructor carry every field over, and isSame compares them field by
 * field. A shared Default instance starts with the neutral settings.
 */
using System;
using System.Collections.Generic;

namespace RENNOTIA.Foundation
{
    /// <summary>
    /// A class to specify how a rendered object should look.
    /// Contains variables that alter rotation, color, scale, flipping...
    /// Contains a bit about pivot
    /// </summary>
    public class RenderTransform
    {
        public float rotate;
        public PhantomPoint pivot;
        public bool usePivot;
        public PhantomColor color;
        public float globalScale;
        public bool horizFlip;
        public bool vertFlip;
        public bool bAdditive;//true if we want an additive effect

        public float xScale;
        public float yScale;

        public RenderTransform()
        {
            Reset();
        }

        //Create a simple one
        public RenderTransform(float rot, PhantomColor col, float scale)
        {
            // Fields not given here keep Reset's values: no pivot, no flips, no additive blending,
            // and x and y scale of 1.
            Reset();
            rotate = rot;
            color = col;
            globalScale = scale;
        }

        //CopyConstructor
        public RenderTransform(RenderTransform copyFrom)
        {
            // Starting from Reset's values means a null source gives a neutral transform instead
            // of failing.
            Reset();
            if (copyFrom != null)
            {
                copyFrom.CopyTo(this);
            }
        }

        /// <summary>
        /// Built with the parameterless constructor, so it starts at Reset's values; Default hands
        /// this one shared instance to every caller, so a change made through it is seen by all of
        /// them.
        /// </summary>
        private static RenderTransform _Default = new RenderTransform();

        public void Reset()
        {
            rotate = 0;
            pivot = new PhantomPoint(0, 0);
            usePivot = false;
            // Neutral values are opaque white, no rotation and scales of 1.
            color = new PhantomColor(1, 1, 1, 1);
            globalScale = 1;
            horizFlip = false;
            vertFlip = false;
            bAdditive = false;
            xScale = 1;
            yScale = 1;
        }

        /// <summary>
        /// Sets all ten fields of the target from this one; the target must not be null.
        /// </summary>
        public void CopyTo(RenderTransform copyTo)
        {
            copyTo.rotate = rotate;
            copyTo.pivot = pivot;
            copyTo.usePivot = usePivot;
            copyTo.color = color;
            copyTo.globalScale = globalScale;
            copyTo.horizFlip = horizFlip;
            copyTo.vertFlip = vertFlip;
            copyTo.bAdditive = bAdditive;
            copyTo.xScale = xScale;
            copyTo.yScale = yScale;
        }

        /// <summary>
        /// Does this render transform look exactly like another?
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool isSame(RenderTransform other)
        {
            // Uses exact float equality and returns false at the first field that differs; other
            // must not be null.
            if (rotate != other.rotate)
                return false;
            if ((pivot.x != other.pivot.x) || (pivot.y != other.pivot.y))
                return false;
            if (globalScale != other.globalScale)
                return false;
            if (horizFlip != other.horizFlip)
                return false;
            if (vertFlip != other.vertFlip)
                return false;
            if (bAdditive != other.bAdditive)
                return false;
            if (xScale != other.xScale)
                return false;
            if (yScale != other.yScale)
                return false;
            if (color.r != other.color.r)
                return false;
            if (color.g != other.color.g)
                return false;
            if (color.b != other.color.b)
                return false;
            if (color.a != other.color.a)
                return false;

            return true;
        }

        public static RenderTransform Default
        {
            get
            {
                return _Default;
            }
        }
    }
}
