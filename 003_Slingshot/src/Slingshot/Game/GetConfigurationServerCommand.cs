using System.Collections.Generic;

namespace Slingshot.Game
{
    /// <summary>
    /// Class that handles getting a basic configuration object from the server.
    /// </summary>
    class GetConfigurationServerCommand : GameServerCommand
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public GetConfigurationServerCommand()
            : base()
        {
        }

        /// <summary>
        /// Method to populate data on the REST request data dictionary.
        /// </summary>
        protected override void populate()
        {
            base.populate();
            populateRequestDataWithProtobufAcceptHeader();

            // If the event data is not a string/object dictionary, resource is left unset instead
            // of defaulting to empty.
            Dictionary<string, object> temp = evt.data as Dictionary<string, object>;
            if (temp != null)
            {
                // A missing "resource" key sends an empty string rather than leaving the key out.
                string resource = temp.ContainsKey("resource")
                    ? temp["resource"].ToString()
                    : string.Empty;

                _requestData["resource"] = resource;
            }
        }
    }
}
