/*
 * Defines the event type names used for jackpot messages on the dispatcher, and an event class
 * that carries one type and optional data. clone builds a new event with the same type and data,
 * and passes the same fixed false flag to the DataEvent base as the constructor.
 */
using Slingshot.Core;

namespace Slingshot.Game
{
    public class JackpotsContextEvent : DataEvent
    {
        public const string UPDATE_RECEIVED = "JackpotsContextEvent_UPDATE_RECEIVED";
        public const string SPECIFIC_JACKPOT_UPDATE_RECEIVED = "JackpotsContextEvent_SPECIFIC_JACKPOT_UPDATE_RECEIVED";
        public const string JACKPOT_STATE_CHANGED = "JackpotsContextEvent_STATE_CHANGED";
        public const string SHOW_JACKPOT_ENDED_DIALOG = "JackpotsContextEvent_SHOW_JACKPOT_ENDED_DIALOG";
        public const string JACKPOT_ENDED_DIALOG_CONTINUE_PRESSED = "JackpotsContextEvent_JACKPOT_ENDED_DIALOG_CONTINUE_PRESSED";
        public const string DEBUG_SUPPRESS_JACKPOT_COMBINATION = "JackpotsContextEvent_DEBUG_SUPPRESS_JACKPOT_COMBINATION";
        public const string DEBUG_FORCE_JACKPOT_COMBINATION = "JackpotsContextEvent_DEBUG_FORCE_JACKPOT_COMBINATION";
        /// <summary>
        /// Unlike the other names, this one has no JackpotsContextEvent_ prefix.
        /// </summary>
        public const string SHOW_JACKPOT_INTRO_POPUP = "showJackpotIntroPopupView";
        /// <summary>
        /// The intro popup mediator sends this with a dictionary whose only key is the
        /// minimum-bet-selected flag.
        /// </summary>
        public const string JACKPOT_BET_VALUE_UPDATE = "JackpotsContextEvent_JACKPOT_BET_VALUE_UPDATE";
        public const string JACKPOT_INTRO_POPUP_DISMISSED = "JackpotsContextEvent_JACKPOT_INTRO_POPUP_DISMISSED";

        public JackpotsContextEvent(string type, object data = null) : base(type, false, data)
        {
        }

        public override DataEvent clone()
        {
            return new JackpotsContextEvent(type as string, data);
        }
    }
}
