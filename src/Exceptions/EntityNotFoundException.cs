/*
 * Marker exception for an entity that was not found, with no message or extra data.
 */
using System;

namespace QuariLio.Common.Exceptions
{
    public class EntityNotFoundException : Exception
    {
        public EntityNotFoundException()
        {
        }
        
    }
}
