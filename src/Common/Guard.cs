using System;

namespace Enterprise.Common
{
    public static class Guard
    {
        /// <summary>
        /// Throws an ArgumentException carrying the message when the condition is false.
        /// </summary>
        public static void CheckTrue(bool condition, string message)
        {
            if (!condition)
            {
                throw new ArgumentException(message);
            }
        }
    }
}
