/*
 * A base event command that fetches data from the Facebook Graph API, with optional caching by
 * name and support for paged results. Execute first calls Populate, where subclasses set path,
 * parameters and method. It then serves a cached result or sends the request when logged in.
 * parseResponse collects the items of a paged "data" array into _data, copies the paging
 * parameters from the "next" URL into _parameters and requests again until paging stops. The final
 * or unpaged result is cached if caching is on and passed to the overridable handleResponse.
 * Failures go to handleErrorResponse.
 */
using System.Collections.Generic;
using strange.extensions.command.impl;
using Lanmefen.Web;
using Lanmefen.Logging;

namespace Slingshot.Social
{
    public class OpenGraphCommand : EventCommand
    {
        [Inject]
        public IFacebookService facebookService { get; set; }

        [Inject]
        public GraphApiCache cache { get; set; }

        /// <summary>
        /// The cache key used by cache.get and cache.put; it should be set when useCache is true.
        /// </summary>
        private string _name;
        private string _path;
        private Dictionary<string, string> _parameters;
        private RequestMethods _requestMethod;
        private bool _useCache;
        /// <summary>
        /// Holds items from all pages of one execution, keyed by running index as a string.
        /// </summary>
        private Dictionary<string, object> _data;
        private string _publishPermissions;

        public OpenGraphCommand() : base()
        {
            // GET is the default, so subclasses only set requestMethod when they need another
            // method.
            _data = new Dictionary<string, object>();
            _requestMethod = RequestMethods.Get;
            _parameters = new Dictionary<string, string>();
        }

        public string path
        {
            get { return _path; }
            set { _path = value; }
        }

        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        public bool useCache
        {
            get { return _useCache; }
            set { _useCache = value; }
        }

        public Dictionary<string, string> parameters
        {
            get { return _parameters; }
            set { _parameters = value; }
        }

        public RequestMethods requestMethod
        {
            get { return _requestMethod; }
            set { _requestMethod = value; }
        }

        public string publishPermissions
        {
            get { return _publishPermissions; }
            set { _publishPermissions = value; }
        }

        /// <summary>
        /// Hook run at the start of Execute, for subclasses to fill path, parameters and
        /// requestMethod.
        /// </summary>
        public virtual void Populate()
        {

        }

        public override void Execute()
        {
            Populate();

            if (_useCache)
            {
                // The cache is checked under _name, and on a hit the Graph request is skipped
                // entirely.
                object cachedData = cache.get(_name);

                if (cachedData == null)
                {
                    sendGraphRequest();
                }
                else
                {
                    // A cached value that is not a Dictionary<string, object> reaches
                    // handleResponse as null.
                    handleResponse(cachedData as Dictionary<string, object>);
                }
            }
            else
            {
                sendGraphRequest();
            }
        }

        void sendGraphRequest()
        {
            // When not logged in, nothing is sent, so neither handleResponse nor
            // handleErrorResponse runs for this call.
            if (facebookService.isLoggedIn)
            {
                facebookService.requestWithGraphPath(_path, parseResponse, handleErrorResponse, parameters, _requestMethod);
            }
        }

        private void cacheResponse(Dictionary<string, object> data)
        {
            cache.put(_name, data);
        }

        private void parseResponse(Dictionary<string, object> response)
        {
            if (response.ContainsKey("data"))
            {
                List<object> data = response["data"] as List<object>;
                // Counts only this page's items, so the limit check below applies per page.
                Dictionary<string, object> newlyAddedData = new Dictionary<string, object>();

                // handle data values
                if (data is List<object>)
                {
                    for (int i = 0; i < data.Count; i++)
                    {
                        newlyAddedData.Add(System.Convert.ToString(i), data[i]);
                        // Keys in _data continue from the items collected on earlier pages.
                        this._data.Add(System.Convert.ToString(this._data.Count), data[i]);
                    }
                }

                // Paging continues when no limit is set, or when this page returned exactly the
                // limit: with limit 25, a page of 25 items asks for more and a page of 10 stops.
                if (!_parameters.ContainsKey("limit") || (_parameters.ContainsKey("limit") && (System.Convert.ToInt32(_parameters["limit"]) == newlyAddedData.Count)))
                {
                    if (response.ContainsKey("paging") && (response["paging"] as Dictionary<string, object>).ContainsKey("next"))
                    {
                        // Only the query string after '?' in the "next" URL is parsed; a URL
                        // without '?' gives no parameters.
                        string nextValue = response.ContainsKey("paging") ? System.Convert.ToString((response["paging"] as Dictionary<string, object>)["next"]) : string.Empty;
                        string[] splitValues = nextValue.Split('?');
                        string allNextParams = splitValues.Length > 1 ? splitValues[1] : string.Empty;

                        Dictionary<string, string> nextParams = new Dictionary<string, string>();
                        // Pairs without '=' are dropped, and the values are copied as they appear
                        // in the URL without decoding.
                        string[] queryParamters = allNextParams.Split(new char[] { '&' }, System.StringSplitOptions.RemoveEmptyEntries);
                        foreach (string paramter in queryParamters)
                        {
                            string[] keyValuePair = paramter.Split('=');
                            if (keyValuePair.Length > 1)
                            {
                                nextParams.Add(keyValuePair[0], keyValuePair[1]);
                            }
                        }

                        // stop making paging requests if there was no limit param
                        if (!_parameters.ContainsKey("limit") && nextParams.ContainsKey("limit"))
                        {
                            // Once a limit is copied here, the check above compares every later
                            // page count against it, so a short page ends paging.
                            _parameters.Add("limit", nextParams["limit"]);
                        }

                        // handle nextParams format value
                        if (nextParams.ContainsKey("format"))
                        {
                            if (!_parameters.ContainsKey("format"))
                            {
                                _parameters.Add("format", nextParams["format"]);
                            }
                            else
                            {
                                _parameters["format"] = nextParams["format"];
                            }
                        }

                        // handle nextParams offset value
                        if (nextParams.ContainsKey("offset"))
                        {
                            if (!_parameters.ContainsKey("offset"))
                            {
                                _parameters.Add("offset", nextParams["offset"]);
                            }
                            else
                            {
                                _parameters["offset"] = nextParams["offset"];
                            }
                        }

                        // start using the next paging
                        if (nextParams.ContainsKey("after"))
                        {
                            // The cursor from the "next" URL replaces the previous one, so the
                            // repeated request fetches the following page.
                            if (!_parameters.ContainsKey("after"))
                            {
                                _parameters.Add("after", nextParams["after"]);
                            }
                            else
                            {
                                _parameters["after"] = nextParams["after"];
                            }
                        }

                        sendGraphRequest();
                        // Returning here defers caching and handleResponse until the last page has
                        // been collected.
                        return;
                    }
                }

                if (_useCache)
                {
                    this.cacheResponse(_data);
                }

                // Pages are flattened into one dictionary: 3 items on the first page become keys
                // "0" to "2", and 2 on the next page become "3" and "4".
                this.handleResponse(_data);
            }
            else
            {
                if (_useCache)
                {
                    // A response without "data" is cached and handled exactly as received.
                    this.cacheResponse(response);
                }

                this.handleResponse(response);
            }
        }

        /// <summary>
        /// Overridden by subclasses; it receives fresh, accumulated or cached data depending on the
        /// path taken in Execute.
        /// </summary>
        public virtual void handleResponse(Dictionary<string, object> data)
        {

        }

        /// <summary>
        /// Subclasses can override this to react to a failed request; the base only logs.
        /// </summary>
        public virtual void handleErrorResponse()
        {
            Logger.LogError(LogGroups.SocialPlatforms, "Unkown facebook error");
        }
    }
}
