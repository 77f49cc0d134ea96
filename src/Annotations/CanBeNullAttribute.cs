/*
 * Declares a marker attribute with no members that can be placed on classes, methods, properties,
 * fields, events, interfaces, parameters, delegates and generic parameters.
 */
namespace Database.Annotations
{
    using System;

    [
        AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Property |
                       AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Interface |
                       AttributeTargets.Parameter | AttributeTargets.Delegate | AttributeTargets.GenericParameter)
    ]
    public sealed class CanBeNullAttribute : Attribute
    {
    }
}
