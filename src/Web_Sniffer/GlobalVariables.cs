/*
 * Bit flags naming hot-key modifier keys; values combine with bitwise OR.
 */
using System;


namespace TALROREL
{
    //keyModifiers in HotKey
    [Flags]
    public enum KeyModifiers
    {
        Alt = 1,
        Control = 2,
        Shift = 4,
        Windows = 8,
        NoRepeat = 0x4000,
        Escape =0x1B
    }
}
