/*
 * Fixed message "429", so code reading Message gets that code string.
 */
using System;

namespace Belrelix.Exceptions
{
    internal class ConcurrentLoginException : Exception
    {
        public ConcurrentLoginException() : base("429")
        {
        }
    }
}
