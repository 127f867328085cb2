// Stand-in for the Microsoft.Practices.ObjectBuilder attributes that the project uses (the dependency
// injection library under Microsoft's Composite UI Application Block). Written from the project's
// callers; the building itself is done by WorkItem (see Builder.cs).
using System;

namespace Microsoft.Practices.ObjectBuilder
{
    /// <summary>Marks the constructor the builder calls when a class has more than one.</summary>
    [AttributeUsage(AttributeTargets.Constructor, AllowMultiple = false)]
    public sealed class InjectionConstructorAttribute : Attribute
    {
    }

    /// <summary>A property or parameter that receives a newly built object of its type.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter, AllowMultiple = false)]
    public sealed class CreateNewAttribute : Attribute
    {
    }
}
