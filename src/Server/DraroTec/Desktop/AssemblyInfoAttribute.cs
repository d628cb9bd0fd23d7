/*
 * Defines an attribute that takes one string argument and discards it without storing it.
 */
using System;

namespace CytaTro.Server.DraroTec.Desktop
{
    internal class AssemblyInfoAttribute : Attribute
    {
        public AssemblyInfoAttribute(string str)
        {
        }
    }
}
