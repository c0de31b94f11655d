/*
 * Prepares a TNT account link lookup as a protobuf request. populate places one
 * AccountLinkDefinition, built from the request's accountId and accountType, into
 * AccountLinkDefinitions, serializes it to "Payload_Proto" and adds the protobuf accept header.
 * The empty processResponse override means replies are not processed by this class.
 */
using calvetra.cascade.proto;
using ProtoBuf.Meta;
using Lanmefen.Logging;
using Slingshot.Game;
using System;
using System.IO;

namespace Slingshot.Rest
{
    /// <summary>
    /// command that handles talking to the sever to get an existing TNT account Link
    /// </summary>
    public class GetTntLinkCommand : RestServiceCommand
    {
        public GetTntLinkCommand()
        {
        }

        protected override void populate()
        {
            base.populate();

            AccountLinkDefinitions accountLinksDefinitions = new AccountLinkDefinitions();
            AccountLinkDefinition accountLinkDefinition = new AccountLinkDefinition();

            accountLinkDefinition.externalId = Convert.ToString(_requestData["accountId"]);
            // When accountType is missing or of another type, the `as` cast passes null, which
            // maps to -1 below.
            accountLinkDefinition.networkName = getNetworkFromLoginEndpointType(_requestData["accountType"] as LoginEndpointType);
            accountLinksDefinitions.accountLinkDefinitions.Add(accountLinkDefinition);
            // A "Payload_Proto" value already in the request is left untouched; the freshly built
            // definition is then discarded.
            if (!_requestData.ContainsKey("Payload_Proto"))
            {
                // add proto definition of the link
                byte[] payload;
                MSlotsProtoSerializer serializer = new MSlotsProtoSerializer();
                using (MemoryStream ms = new MemoryStream())
                {
                    serializer.Serialize(ms, accountLinksDefinitions);
                    // ToArray copies the serialized bytes out while the MemoryStream is still open
                    // inside the using block.
                    payload = ms.ToArray();
                }

                _requestData["Payload_Proto"] = payload;
            }
            populateRequestDataWithProtobufAcceptHeader();
        }

        /// <summary>
        /// default response processing so extending classes can override
        /// </summary>
        protected override void processResponse(strange.extensions.dispatcher.eventdispatcher.api.IEvent result)
        {

        }

        /// <summary>
        /// Converts a LoginEndpointType value to a Networks value
        /// </summary>
        private static AccountLinkDefinition.Network getNetworkFromLoginEndpointType(LoginEndpointType loginEndpointType)
        {
            // Only FACEBOOK and GOOGLE have matching networks, FACEBOOK and GOOGLE_PLAY. Every
            // other value, null included, returns the enum value -1.
            if (loginEndpointType == LoginEndpointType.FACEBOOK)
            {
                return AccountLinkDefinition.Network.FACEBOOK;
            }
            if (loginEndpointType == LoginEndpointType.GOOGLE)
            {
                return AccountLinkDefinition.Network.GOOGLE_PLAY;
            }
            return (AccountLinkDefinition.Network)(-1);
        }
    }
}
