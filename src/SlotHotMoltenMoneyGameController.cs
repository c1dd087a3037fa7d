/*
 * Game controller with no overrides; all behavior comes from GoldfishGameController.
 */
using UnityEngine;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;

class SlotHotMoltenMoneyGameController : GoldfishGameController {

}
