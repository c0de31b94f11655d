namespace Lanmefen.Web
{
	/// <summary>
	/// The answer to an IWebRequest as HttpWeb.BaseWebResponse shapes it; status -1 is a transport failure.
	/// </summary>
	public interface IWebResponse
	{
		IWebRequest OriginatingRequest { get; }
		string Body { get; }
		byte[] BodyBytes { get; }
		int StatusCodeValue { get; }
		StatusCodes StatusCode { get; }
		string StatusString { get; }
		long ContentLength { get; }
		bool IsContentBinary { get; }
		RequestException Exception { get; }
		bool Succeeded { get; }
		bool Failed { get; }

		string GetHeader(string strHeaderName);
		bool HasHeader(string strHeaderName);
	}
}
