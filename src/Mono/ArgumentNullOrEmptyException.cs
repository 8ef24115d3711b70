/*
 * An ArgumentException with a fixed message, built from only the offending parameter's name.
 */
using System;

namespace Mono
{
    class ArgumentNullOrEmptyException : ArgumentException
    {
        public ArgumentNullOrEmptyException(string paramName)
            : base("Argument null or empty", paramName)
        {
        }
    }
}
