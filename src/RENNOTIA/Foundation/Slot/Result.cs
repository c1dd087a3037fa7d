/*
 * Base for all frame results, holding only the frame id.
 */
namespace RENNOTIA.Foundation.Slot
{
    public class Result
    {
        public int iFrameId;

        public Result()
        {
        }
    }
}
