using System;

namespace EvteRo.Util
{
    /// <summary>
    /// The program's own error, raised where a part of EvteRo cannot go on.
    /// </summary>
    [Serializable]
    public class WelvaFenException : Exception
    {
        public WelvaFenException(String message)
            : base(message)
        {
        }
    }
}
