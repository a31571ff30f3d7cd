// Stand-in for the obfuscator's attribute package (not served on NuGet): the attribute only marks
// a type to be left alone by the obfuscator and has no effect at run time.
using System;

namespace SmartAssembly.Attributes
{
    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public sealed class DoNotObfuscateAttribute : Attribute
    {
    }
}
