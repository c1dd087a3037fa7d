using UnityEngine;

namespace RENNOTIA.Foundation.Slot {
    public partial class SlotUtilityFunctions {
    }
}
