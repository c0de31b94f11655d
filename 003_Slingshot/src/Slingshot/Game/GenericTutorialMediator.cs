/*
 * Mediator for GenericTutorialView. The injected view is stored in the base mediator's _view, so
 * TutorialMediator's lifecycle drives it.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using Slingshot.Display;
using Slingshot.Core;

namespace Slingshot.Game
{
    public class GenericTutorialMediator : TutorialMediator
    {
		[Inject]
        public GenericTutorialView _genericView
		{
			get
            {
                // Yields null when _view holds a view of another type.
                return _view as GenericTutorialView;
            }
			set
			{
                _view = value;
			}
        }
    }
}
