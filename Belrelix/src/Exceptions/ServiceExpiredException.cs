/*
 * Carries an optional message, which is empty when the caller omits it.
 */
using System;

namespace Belrelix.Exceptions
{
    public class ServiceExpiredException : Exception
    {
        public ServiceExpiredException(string message = "") : base(message)
        {
        }
    }
}
