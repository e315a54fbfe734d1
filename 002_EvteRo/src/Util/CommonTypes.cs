/*
 * Holds small types shared across the program: a font-change handler signature, hot key modifier
 * flags whose powers of two can be OR-ed, the virtual pen's image colour modes and the window
 * start-up modes.
 */
using System;
using System.Windows.Forms;

namespace EvteRo.Util
{
    public delegate void FontChangedHandler(object sender, EventArgs e);

    public enum KeyModifiers
    {
        None = 0,
        Alt = 1,
        Control = 2,
        Shift = 4,
        Windows = 8
    }

    public enum ImageColorMode
    {
        ORGINAL = 0,
        BW1 = 1,
        BW2 = 2,
        BW3 = 3,
        GRAYSCALE = 4
    }
    
    public enum StartUpMode
    {
        NORMAL,
        MINIMIZED,
        TRAY
    }
}
