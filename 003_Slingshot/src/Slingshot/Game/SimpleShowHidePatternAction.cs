/*
 * Runs one pattern command on the machine view when started, picked by the action string given to
 * the constructor: show the stored winning combination's pattern, hide it, or restart all
 * patterns.
 */
using UnityEngine;
using calvetra.cascade.proto;
using Lanmefen.Logging;
using Slingshot.Display;
using Slingshot.Core;

namespace Slingshot.Game
{
    public class SimpleShowHidePatternAction : BaseAction
    {
        /// <summary>
        /// The action string is compared against these three values.
        /// </summary>
        public const string SHOW        = "SimpleShowHidePatternAction_show";
        public const string HIDE        = "SimpleShowHidePatternAction_hide";
        public const string RESTART     = "SimpleShowHidePatternAction_restart";

        private MachineModeView         _view;
        private string                  _action;
        private WinningCombination      _win;

        /// <summary>
        /// The float duration and priority are truncated to uint, so 2.9 becomes 2.
        /// </summary>
        public SimpleShowHidePatternAction(MachineModeView view, string action, WinningCombination win = null, float duration = 0, float priority = 100)
            : base((uint)duration, (uint)priority)
        {
            _view = view;
            _action = action;
            _win = win;
        }

        public override void start()
        {
            switch (_action)
            {
                case SHOW:
                    _view.showPattern(_win, null, true);
                    break;

                case HIDE:
                    _view.hidePattern(_win);
                    break;

                case RESTART:
                    _view.restartPatterns();
                    break;

                // Any other action string makes start do nothing.
                default:
                    break;
            }
        }
    }
}
