/*
 * Game controller that overrides nothing, running entirely on GoldfishGameController behavior.
 */
using UnityEngine;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;

class SlotGoldenEmperorGameController : GoldfishGameController
{
}
