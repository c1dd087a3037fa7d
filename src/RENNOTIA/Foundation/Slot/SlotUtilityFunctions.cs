using SSTools;
using UnityEngine;
using SimpleJSON;

namespace RENNOTIA.Foundation.Slot {
    public partial class SlotUtilityFunctions {
    }
}
