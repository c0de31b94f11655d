/*
 * Caches the result of the Graph "me/permissions" request as a dictionary keyed by permission
 * name. requestAndCachePermissions sends the request only when nothing is cached yet and calls the
 * stored callback after success or failure. updateCachedPermissions adds names that were granted
 * later, and filterMissingPermissions reports which requested names are not in the cache. clear
 * drops the cache, so the next request fetches again.
 */
using System;
using System.Collections.Generic;
using Lanmefen.Web;

namespace Slingshot.Social
{
	public class FacebookPermissionsCache  
	{
		private IFacebookService _facebookService;
		private Dictionary<string, object> _cachedPermissions;
		private Action _cachedPermissionsCompleteCallback;

		public FacebookPermissionsCache(IFacebookService facebookService)
		{
			_facebookService = facebookService;
		}

		public void requestAndCachePermissions(Action callback)
		{
			if (_cachedPermissions == null)
			{
				// Only one pending callback is stored; it is called and then cleared by
				// setCachedPermissionsAndDispatchComplete.
				_cachedPermissionsCompleteCallback = callback;
                _facebookService.requestWithGraphPath("me/permissions", onGetPermissionsSuccess, onGetPermissionsFail, null, RequestMethods.Get);
			}
			else
			{
				if (callback != null)
				{
					callback();
				}
			}
		}

		public void updateCachedPermissions(string permissions)
		{
			string[] permissionsArray = permissions.Split(new char[]{ ',' });

			// Nothing is cached yet: the next fetch brings every granted permission.
			if (_cachedPermissions == null)
			{
				return;
			}

			foreach (string permission in permissionsArray)
			{
				// Only the key matters to filterMissingPermissions; the value 1 simply marks the
				// permission as present.
				_cachedPermissions[permission] = 1;
			}
		}

		public string filterMissingPermissions(string permissionsString)
		{
			if (permissionsString == null)
			{
				return null;
			}
			
			if (_cachedPermissions == null)
			{
				return null;
			}
			
			string[] permissions = permissionsString.Split(new char[]{ ',' });
			// Reversing the names reverses the order of the result: asking for "a,b,c" with only
			// "b" cached returns "c,a".
			Array.Reverse(permissions);
			List<string> missingPermissionsArray = new List<string>(permissions);

			foreach(string permission in permissions)
			{
				if(_cachedPermissions.ContainsKey(permission))
				{
					missingPermissionsArray.Remove(permission);
				}
			}
			
			if(missingPermissionsArray.Count > 0)
			{
				return string.Join(",", missingPermissionsArray.ToArray());
			}

			// Also returned when every requested permission is already cached.
			return null;
		}

		public void onGetPermissionsFail()
		{
			setCachedPermissionsAndDispatchComplete();
		}

		public void onGetPermissionsSuccess(Dictionary<string, object> result)
		{
			// An empty result leaves the cache null, just like a failed request, so the next
			// requestAndCachePermissions asks the Graph API again.
			if (result.Count > 0)
			{
				setCachedPermissionsAndDispatchComplete(result);				
			}
			else
			{
				setCachedPermissionsAndDispatchComplete();				
			}
		}

		public void setCachedPermissionsAndDispatchComplete(Dictionary<string, object> result = null)
		{
			_cachedPermissions = result;

			if (_cachedPermissionsCompleteCallback != null)
			{
				_cachedPermissionsCompleteCallback();
			    // Clearing the callback after the call stops it from firing again on a later
			    // completion.
			    _cachedPermissionsCompleteCallback = null;
			}
		}

		public void clear()
		{
			// Drops the cached permissions but not a pending callback.
			_cachedPermissions = null;
		}
	}
}
