namespace Exchange.Annotations
{
    using System;

    /// <summary>
    /// Marks a method that raises PropertyChanged for the property it is given. A marker with no
    /// members and no behaviour of its own; only tools read it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class NotifyPropertyChangedInvocatorAttribute : Attribute
    {
    }
}
