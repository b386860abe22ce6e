/*
 * Marker exception for a duplicate user name that carries only an optional message.
 */
using System;

namespace QuariLio.Common.Exceptions
{
    public class DuplicateUserNameException : Exception
    {
        public DuplicateUserNameException()
        {
        }
        public DuplicateUserNameException(string message) : base(message)
        {
        }
    }
}
