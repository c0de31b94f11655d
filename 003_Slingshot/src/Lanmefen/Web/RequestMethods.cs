namespace Lanmefen.Web
{
	/// <summary>
	/// HTTP methods; the request upper-cases the name ("GET", "POST").
	/// </summary>
	public enum RequestMethods
	{
		Get,
		Post
	}
}
