/*
 * Turns the "changes" entry of the request data into a protobuf payload. Unless "Payload_Proto" is
 * already set, populate serializes that entry with MSlotsProtoSerializer, stores the bytes under
 * "Payload_Proto" and removes "changes".
 */
using Slingshot.Core;

namespace Slingshot.Game 
{
    class AnalyticsChangeCommand : RestServiceCommand 
	{
        public AnalyticsChangeCommand() 
		{
        }

        protected override void populate() 
		{
            base.populate();
			if(!_requestData.ContainsKey("Payload_Proto"))
			{
                byte[] requestData;
				MSlotsProtoSerializer serializer = new MSlotsProtoSerializer();
				using(System.IO.MemoryStream ms = new System.IO.MemoryStream())
				{
					serializer.Serialize(ms, _requestData["changes"]);
					requestData = ms.ToArray();
				}
				
				_requestData["Payload_Proto"] = requestData;
				_requestData.Remove("changes");
			}
		}

    }
}
