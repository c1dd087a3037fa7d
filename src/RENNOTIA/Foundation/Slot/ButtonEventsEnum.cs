/*
 * Integer codes for button events, where COUNT (3) equals the number of codes before it.
 */
using System.Runtime.CompilerServices;
using UnityEngine;
//=============================================================================
namespace RENNOTIA.Foundation.Slot
{
public class ButtonEventsEnum
{
    public const int PRESSED     = 0;
    public const int RELEASED    = 1;
    public const int MOUSED_OVER = 2;
    public const int COUNT       = 3;
}
}
//=============================================================================
