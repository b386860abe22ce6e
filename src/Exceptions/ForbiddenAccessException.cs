/*
 * Exception for refused access, which must be created with a message.
 */
using System;

namespace QuariLio.Common.Exceptions
{
    public class ForbiddenAccessException : Exception
    {
        public ForbiddenAccessException(string message) : base(message)
        {
        }
    }
}
