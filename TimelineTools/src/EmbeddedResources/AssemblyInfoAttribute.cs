/*
 * Defines an attribute whose constructor accepts a string and discards it.
 */
using System;

namespace EmbeddedResources
{
    internal class AssemblyInfoAttribute : Attribute
    {
        public AssemblyInfoAttribute(string str)
        {
        }
    }
}
