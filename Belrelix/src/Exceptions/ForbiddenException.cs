/*
 * Fixed message "403", so code reading Message gets that code string.
 */
using System;

namespace Belrelix.Exceptions
{
    internal class ForbiddenException : Exception
    {
        public ForbiddenException() : base("403")
        {
        }
    }
}
