/*
 * Shows a word-wrapped payout text on one assigned page. iCurrentPage starts at -1, so nothing
 * draws until ChangeCurrentPage reports a page equal to iPage, while Update runs on every page.
 */
using System;

namespace RENNOTIA.Foundation.Slot
{
    public class HydraPaychartDynamicPayout
    {
        protected PhantomWordWrapText wrText;

        protected Int32 iPage;
        protected Int32 iCurrentPage = -1;

        public HydraPaychartDynamicPayout()
        {
            iPage = 0;
        }

        public virtual void SetText(PhantomWordWrapText wrText)
        {
            this.wrText = wrText;
        }

        public virtual void SetPageToDraw(Int32 iPage)
        {
            this.iPage = iPage;
        }

        public virtual Int32 GetPage()
        {
            return iPage;
        }

        public virtual void ChangeCurrentPage(Int32 newPage)
        {
            iCurrentPage = newPage;
        }

        public virtual void Update()
        {
            if (wrText != null)
            {
                wrText.Update();
            }
        }

        public virtual void Draw()
        {
            if (iCurrentPage == iPage && wrText != null)
            {
                wrText.Draw();
            }
        }
    }
}
