/*
 * Exception with a message and optional cause, thrown by config lookups.
 */
using System;

public class ArgumentError : Exception
{
	public ArgumentError(string message) : base(message)
	{
	}

	public ArgumentError(string message, Exception innerException) : base(message, innerException)
	{
	}
}
