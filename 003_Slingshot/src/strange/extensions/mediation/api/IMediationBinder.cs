/*
 * Binds views by type or by key, and triggers a MediationEvent for a view.
 */
using strange.framework.api;

namespace strange.extensions.mediation.api
{
	public interface IMediationBinder : IBinder
	{
		void Trigger(MediationEvent evt, IView view);
		IMediationBinding BindView<T>();
		IMediationBinding BindView(object key);
	}
}
