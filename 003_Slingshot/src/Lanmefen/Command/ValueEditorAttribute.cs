/*
 * A marker attribute with no data; CommandValue collects it from the attributes of a property or
 * field.
 */
using System;

namespace Lanmefen.Command
{
    [AttributeUsage( AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter )]
    public class ValueEditorAttribute : Attribute
    {
    }
}
