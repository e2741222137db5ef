/*
 * Sets the assembly version and declares an attribute whose constructor ignores its string.
 */
using System;
using System.Reflection;
using Android.App;

[assembly: AssemblyVersion("1.0.0.0")]

namespace Activities
{
    class AssemblyInfoAttribute : Attribute
    {
        public AssemblyInfoAttribute(string str)
        {
        }

    }
}
