/*
 * Exception with no custom message, so Exception supplies its default text.
 */
using System;

namespace Belrelix.Exceptions
{
    public class InternalServerException : Exception
    {
        public InternalServerException()
        {
        }
    }
}
