/*
 * Fixed message "409", so code reading Message gets that code string.
 */
using System;

namespace Belrelix.Exceptions
{
    public class ConflictException: Exception
    {
        public ConflictException() : base("409")
        {
        }
    }
}
