/*
 * Holds the sprite, rect and page for one paychart element and decides when it draws. The sprite
 * is placed by its midpoint at the rect's center, but SetSprite does not reposition, so SetSprite
 * must come before SetRect. iCurrentPage starts at -1, so an element draws only after
 * ChangeCurrentPage names its page, unless it shows on all pages. The animation and particle
 * methods are empty hooks for subclasses.
 */
using System;
using Object = System.Object;

namespace RENNOTIA.Foundation.Slot
{   
    public class HydraPaychartElement
    {
        protected PhantomSprite sprite;

        protected PhantomRect rect;

        protected Int32 page;

        protected bool bShowOnAllPages;
        protected Int32 iCurrentPage = -1;

        public HydraPaychartElement()
        {
            rect = new PhantomRect(0.0f, 0.0f, 0.0f, 0.0f);
            page = 0;
        }

        public virtual void SetSprite(PhantomSprite sprite)
        {
            this.sprite = sprite;
        }

        public virtual void SetRect(PhantomRect rect)
        {
            this.rect = rect;

            if (sprite != null)
            {
                sprite.SetMidPosition(rect.Center());
            }
        }

        /// <summary>
        /// Change which page this element should be drawn on
        /// </summary>
        /// <param name="iPage">Which page should be drawn</param>
        public virtual void SetPageToDraw(Int32 iPage)
        {
			page = iPage;
        }
			
		/// <summary>
		/// Get the page that this element should be drawn on
		/// </summary>
		/// <returns>Page number element should be drawn on</returns>
		public virtual Int32 GetPage()
		{
			return page;
		}
			

        public virtual void SetShowOnAllPages(bool showOnAllPages)
        {
            bShowOnAllPages = showOnAllPages;
        }

        public virtual bool GetShowOnAllPages()
        {
            return bShowOnAllPages;
        }

        public virtual void StartAnimating(float ftime)
        {
        }

        public virtual void StopAnimating(float ftime)
        {
        }

        public virtual void ChangeCurrentPage(Int32 newPage)
        {
            iCurrentPage = newPage;
        }

        public virtual void Update()
        {
            if (sprite != null)
            {
                sprite.Update();
            }
        }

        public virtual void Draw()
        {
            if (bShowOnAllPages || iCurrentPage == page)
            {
                if (sprite != null)
                {
                    sprite.Draw();
                }
            }
        }

        /// <summary>
        /// Shifts only the sprite, not rect, and only on a visible page: a midpoint of (100, 50)
        /// with offset (10, -5) becomes (110, 45).
        /// </summary>
        public virtual void UpdateOffset(PhantomPoint offsetPoint)
        {
            if (bShowOnAllPages || iCurrentPage == page)
            {
                if (sprite != null)
                {
                    PhantomPoint pos = sprite.GetMidPosition();
                    pos.x += offsetPoint.x;
                    pos.y += offsetPoint.y;
                    sprite.ModifyMidPosition(pos);
                }
            }
        }

        public virtual void QueueMove(float fTime, PhantomRect fromRect, PhantomRect toRect, float duration)
        {
            // rect takes the destination at once, while the sprite travels from fromRect's center
            // to toRect's center over the given duration.
            rect = toRect;
            if (sprite != null)
            {
                sprite.QueueMove(fTime,
                    fromRect.Center(),
                    toRect.Center(),
                    duration);
            }
        }

        public virtual void ClearActionsQueue()
        {
            if (sprite != null)
            {
                sprite.ClearActionsQueue();
            }
        }

        public virtual PhantomRect GetRect()
        {
            return rect;
        }

        public virtual void KillParticles(float ftime)
        {
        }
    }
}
