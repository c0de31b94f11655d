/*
 * Shared REST state: endpoint descriptions keyed by id, and in-flight request records keyed by
 * request so replies can be matched to callbacks.
 */
using System.Collections.Generic;
using Lanmefen.Web;

namespace Slingshot.Rest
{
	public class RESTServiceModel
	{
		public Dictionary<string, RESTEndpointDescription> restEndpointMap;
		public Dictionary<IWebRequest, RequestData> requestInProgress;

		public RESTServiceModel ()
		{
			restEndpointMap = new Dictionary<string, RESTEndpointDescription>();
			requestInProgress = new Dictionary<IWebRequest, RequestData>();
		}
		
		public void AddRequest(IWebRequest request, RequestData requestData)
		{
			// If a request is already present, it keeps its first record.
			if(!requestInProgress.ContainsKey(request))
				requestInProgress.Add(request, requestData);
		}
	}
}
