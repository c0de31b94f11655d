using System;
using Lanmefen.Util;

namespace Lanmefen.Web
{
	/// <summary>
	/// Creates HttpWeb requests and performs them. PerformRequestAsync sends on a pool thread and hands the
	/// response to the handler on the main thread (Loom's queue), so handlers may touch game objects.
	/// </summary>
	public static class WebRequestManager
	{
		public static IWebRequest CreateRequest(string strMethod, string strUri)
		{
			return new HttpWeb.Request(strMethod, strUri);
		}

		public static IWebRequest CreateRequest(RequestMethods method, string strUri)
		{
			return CreateRequest(method.ToString(), strUri);
		}

		public static IWebResponse PerformRequest(IWebRequest request)
		{
			return request.Perform();
		}

		public static void PerformRequestAsync(IWebRequest request, Action<IWebResponse> responseHandler)
		{
			Loom.RunAsync(() =>
			{
				IWebResponse response = request.Perform();
				Loom.QueueOnMainThread(() => responseHandler(response));
			});
		}
	}
}
