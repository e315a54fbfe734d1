using System.Windows.Forms;

namespace EvteRo.Components
{
    /// <summary>
    /// A button that hands the arrow keys to its KeyDown handler instead of moving the focus.
    /// </summary>
    public class TrapKeyButton : Button
    {
        protected override bool IsInputKey(Keys keyData)
        {
            if (keyData == Keys.Up || keyData == Keys.Down)
            {
                return true;
            }
            return base.IsInputKey(keyData);
        }
    }
}
