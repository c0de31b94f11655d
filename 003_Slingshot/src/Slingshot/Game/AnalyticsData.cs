/*
 * Immutable pair of strings, a data value and a parameter, fixed in the constructor and exposed
 * through read-only properties.
 */
namespace Slingshot.Game
{

    public class AnalyticsData
    {
        private string _data;
        private string _parameter;
        
        public AnalyticsData(string data, string parameter)
        {
            this._data = data;
            this._parameter = parameter;
        }
        
        public string data
        {
			get{ return this._data; }
		}

        public string parameter
        {
			get{ return this._parameter; }
		}

	}
}
