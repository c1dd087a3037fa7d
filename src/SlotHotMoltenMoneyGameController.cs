using UnityEngine;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.HotMoltenMoney;

class SlotHotMoltenMoneyGameController : GoldfishGameController {

}
