/*
 * Fixed message "404", so code reading Message gets that code string.
 */
using System;

namespace Belrelix.Exceptions
{
    public class NotFoundException : Exception
    {
        public NotFoundException() : base("404")
        {
        }
    }
}
