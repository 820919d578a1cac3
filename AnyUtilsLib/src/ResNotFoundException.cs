/*
 * Exception whose message names, in quotes, a resource that could not be found.
 */
using System;

namespace AnyUtilsLib
{
    public class ResNotFoundException : Exception
    {
        public ResNotFoundException(string resName)
            : base("Resource \"" + resName + "\" is not found.")
        { }
    }
}
