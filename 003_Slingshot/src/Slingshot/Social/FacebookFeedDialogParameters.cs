using System.Collections.Generic;
using System;

namespace Slingshot.Social
{
    /// <summary>
    /// Provides a strongly-typed data structure of the Facebook accepted parameters of the Facebook feed desktop dialog
    /// See official documentation here: https://developers.facebook.com/docs/reference/dialogs/feed/
    /// </summary>
    public class FacebookFeedDialogParameters
    {
        /// <summary>
        /// Strings start empty rather than null.
        /// </summary>
        public string toId = string.Empty;
        public string link = string.Empty;
        public string linkName = string.Empty;
        public string linkCaption = string.Empty;
        public string linkDescription = string.Empty;
        public string picture = string.Empty;
        public string mediaSource = string.Empty;
        public string actionName = string.Empty;
        public string actionLink = string.Empty;
        public string reference = string.Empty;
        public Dictionary<string, string[]> properties;
        public Action<Dictionary<string, object>> callback;

        public FacebookFeedDialogParameters()
        {
            properties = new Dictionary<string, string[]>();
        }
    }
}
