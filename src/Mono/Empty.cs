/*
 * Holds one zero-length array per element type that callers can reuse instead of allocating.
 */
using System;

namespace Mono
{
    static class Empty<T>
    {
        public static readonly T[] Array = new T[0];
    }
}
