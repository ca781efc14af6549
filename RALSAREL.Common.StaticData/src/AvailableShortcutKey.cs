/*
 * Function keys F2 to F12, without F5 and F8, each valued as its Windows virtual-key code.
 */
using System;

namespace RALSAREL.Common.StaticData
{

    [Flags]
    public enum AvailableShortcutKey
    {
        F2 = 0x71,
        F3 = 0x72,
        F4 = 0x73,        
        F6 = 0x75,
        F7 = 0x76,        
        F9 = 0x78,
        F10 = 0x79,
        F11 = 0x7A,
        F12 = 0x7B
    }
    
}
