/*
 * Pairs a queued action with the delay to wait before the next action. Both values are fixed at
 * construction because their setters are private.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
//=============================================================================
namespace RENNOTIA.Foundation.Slot.Hydra
{
public class ConsecutiveActionInfo
{
	public IQueuedAction Action { get; private set; }
	public float DelayUntilNextAction { get; private set; }

	public ConsecutiveActionInfo(IQueuedAction _action, float _delayUntilNextAction)
	{
		Action = _action;
		DelayUntilNextAction = _delayUntilNextAction;
	}
}
}
//=============================================================================
