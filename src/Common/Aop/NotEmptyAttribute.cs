// Stand-in: the check that this attribute names is woven in by an aspect build step that is not
// part of this build, so here it only marks the contract and checks nothing.
using System;

namespace Enterprise.Common.Aop
{
    /// <summary>
    /// Marks a parameter that must not be null or empty.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class NotEmptyAttribute : Attribute
    {
    }
}
