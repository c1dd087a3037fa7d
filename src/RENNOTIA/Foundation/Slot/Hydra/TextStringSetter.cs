/*
 * Holds a settable text string that starts as empty rather than null.
 */
using UnityEngine;
//=============================================================================
namespace RENNOTIA.Foundation.Slot.Hydra
{
public class TextStringSetter
{
	public TextStringSetter() { Text = string.Empty; }
	public string Text { get; set; }
}
}
//=============================================================================
