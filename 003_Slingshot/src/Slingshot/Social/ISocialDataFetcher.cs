/*
 * Disposable fetcher for first, middle, last and full names, started by fetchData, with
 * onSuccessSignal typed to pass the fetcher itself.
 */
using System;
using strange.extensions.signal.impl;

namespace Slingshot.Social
{
	public interface ISocialDataFetcher : IDisposable
	{
		string firstName { get;}
		string middleName { get;}
		string lastName { get;}
		string fullName { get;}

		void fetchData();

		Signal<ISocialDataFetcher> onSuccessSignal { get; }
	}
}
