/*
 * Mediator hooks for pre-register, register and remove, plus the context view object.
 */
using UnityEngine;

namespace strange.extensions.mediation.api
{
	public interface IMediator
	{
		GameObject contextView { get; set; }
		void PreRegister();
		void OnRegister();
		void OnRemove();
	}
}
