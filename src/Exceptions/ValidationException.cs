/*
 * Extends the DataAnnotations ValidationException of the same name with an optional set of
 * ValidationResult entries, and Results stays null when only a message is given. The base type is
 * fully qualified because the unqualified name would refer to this class itself.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace QuariLio.Common.Exceptions
{
    public class ValidationException : System.ComponentModel.DataAnnotations.ValidationException
    {
        public IEnumerable<ValidationResult> Results { get; private set; }
        public ValidationException(string message) : base(message)
        {
        }
        public ValidationException(string message, IEnumerable<ValidationResult> results) : this(message)
        {
            Results = results;
        }
    }
}
