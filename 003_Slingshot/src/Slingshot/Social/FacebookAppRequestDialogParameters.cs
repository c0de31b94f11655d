using System.Collections.Generic;
using System;


namespace Slingshot.Social
{
    /// <summary>
    /// Provides a strongly-typed data structure of the Facebook accepted parameters of the Facebook app request dialog
    /// See official documentation here: https://developers.facebook.com/docs/reference/dialogs/requests/
    /// </summary>
    public class FacebookAppRequestDialogParameters
    {
        public string message;
        public string[] to;
        /// <summary>
        /// Filters are pre-created so callers can Add without a null check; the other fields stay
        /// null unless set.
        /// </summary>
        public List<object> filters;
        public string[] excludeIds;
        public int? maxRecipients;
        public string data;
        public string title;
        public Action<Dictionary<string, object>> callback;

        public FacebookAppRequestDialogParameters()
        {
            filters = new List<object>();
        }
    }
}
