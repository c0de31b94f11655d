/*
 * Parser contract: set inputData, call parse, then read parsedData.
 */
namespace Slingshot.Rest
{
	public interface IParser
	{
		object inputData { get; set; }
		object parsedData { get; }
		void parse();
	}
}
