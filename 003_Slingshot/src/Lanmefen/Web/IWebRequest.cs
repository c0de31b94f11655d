namespace Lanmefen.Web
{
	/// <summary>
	/// One HTTP request as BaseWebRequest shapes it; Perform sends it and waits for the answer.
	/// </summary>
	public interface IWebRequest
	{
		string Accept { get; set; }
		string ContentType { get; set; }
		float Timeout { get; set; }
		int MaximumAutomaticRetries { get; set; }
		string CompleteUri { get; }
		string Body { get; set; }
		byte[] BodyBytes { get; set; }

		void AddHeader(string strHeaderName, string strHeaderValue);
		void AddParameter(string strParamName, object param);

		IWebResponse Perform();
	}
}
