/*
 * Base for Google Games commands; it gives each subclass the injected IGoogleGamesService it acts
 * on.
 */
using strange.extensions.command.impl;
using UnityEngine;
using strange.extensions.injector.api;
using Slingshot.Core;
using Slingshot.Game;

namespace Slingshot.GoogleServices
{
    public class GoogleGamesCommandBase : EventCommand
    {
        public GoogleGamesCommandBase()
            : base()
        {
        } // constructor.

        [Inject]
        public IGoogleGamesService googleGamesService { get; set; }

    } // class.
}
