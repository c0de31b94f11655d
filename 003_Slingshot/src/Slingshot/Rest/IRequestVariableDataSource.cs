/*
 * Describes a request variable by name, mapped name and source, with flags for optional,
 * URL-mapped and header use.
 */
namespace Slingshot.Rest
{
	public interface IRequestVariable
	{
		string name { get; }
		string mappedName { get; }
		bool optional { get; }
		string source { get; }
		bool mapToUrl { get; }
		bool httpHeader { get; }
	}

	public interface IRequestVariableDataSource
	{
		string name { get;}
	}
}
