/*
 * Context exception kinds, plus a view contract that holds a settable IContext.
 */
using UnityEngine;
using strange.extensions.mediation.api;

namespace strange.extensions.context.api
{
	public enum ContextExceptionType
	{
		NO_CONTEXT_VIEW,
		NO_MEDIATION_BINDER
	}

	public interface IContextView : IView
	{
		IContext context { get; set; }
	}
}
