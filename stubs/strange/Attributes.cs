// Stand-in for StrangeIoC's injection attributes (global namespace, as the callers use them without a using).
using System;

/// <summary>Marks a property (public or not) to be filled by the injector; the name picks a named binding.</summary>
[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
public class InjectAttribute : Attribute
{
	public InjectAttribute() { }

	public InjectAttribute(object n)
	{
		name = n;
	}

	public object name { get; set; }
}

/// <summary>Marks a method the injector calls once the properties are injected.</summary>
[AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
public class PostConstructAttribute : Attribute
{
}
