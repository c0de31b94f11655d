/*
 * Mediation binding whose To<T> returns an IMediationBinding, allowing chained calls.
 */
using strange.framework.api;

namespace strange.extensions.mediation.api
{
	public interface IMediationBinding : IBinding
	{
		IMediationBinding To<T>();
	}
}
