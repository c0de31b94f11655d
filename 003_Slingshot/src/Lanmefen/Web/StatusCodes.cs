namespace Lanmefen.Web
{
	/// <summary>
	/// HTTP status codes by value; Exception is the -1 a response carries when no HTTP answer came.
	/// </summary>
	public enum StatusCodes
	{
		Exception			= -1,
		Continue			= 100,
		OK					= 200,
		Created				= 201,
		Accepted			= 202,
		BadRequest			= 400,
		Unauthorized		= 401,
		NotAcceptable		= 406,
		Conflict			= 409,
		Gone				= 410,
		InternalServerError	= 500
	}
}
