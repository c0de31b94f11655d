/*
 * Base for actions run during a slot win cycle: it holds the machine view, the wins, the current
 * win index and a loosely typed data object that subclasses query for configuration.
 * getDataProperty searches that object, whether a list of ResultAction, one ResultAction or any
 * object with public properties, and falls back to a default. getTotalAward sums award deltas for
 * one win or all wins. Each instance subscribes to the mediator's stopWinCycle signal in its
 * constructor, which sets stopCycle and zeroes duration, and removes itself in Dispose.
 */
using System.Collections.Generic;
using calvetra.cascade.proto;

namespace Slingshot.Game
{
    public class WinCyclerActionBase : BaseAction
    {
        private MachineModeView                             _view;
        private int                                         _betLevel;
        private BetterList<WinningCombination>              _wins;
        /// <summary>
        /// Indexes _wins; -1 means award totals cover every win.
        /// </summary>
        private int                                         _winIndex;
        private object                                      _data;
        private bool                                        _stopCycle;
        private bool                                        _sideEffectApplied;
        private Dictionary<string, WindowValue>             _windowsByWindowId;
        private BetterList<uint>                            _reelPositions;

        public WinCyclerActionBase(uint duration = 0, uint priority = 100)
            : base(duration, priority)
        {
            // AddOnce drops the listener after its first dispatch.
            BasicSlotModeMediator.stopWinCycle.AddOnce(stopWinCycle);
        }

        public MachineModeView view { get { return _view; } set { _view = value; } }
 
        public int betLevel { get { return _betLevel; } set { _betLevel = value; } }

        public BetterList<WinningCombination> wins { get { return _wins; } set { _wins = value; } }

        public Dictionary<string,WindowValue> windowsByWindowId { get { return _windowsByWindowId; } set { _windowsByWindowId = value; } }

        public int winIndex { get { return _winIndex; } set { _winIndex = value; } }
 
        public object data { get { return _data; } set { _data = value; } }

        public override void Dispose()
        {
            base.Dispose();
            // Removes the listener when disposal comes before any stop signal.
            BasicSlotModeMediator.stopWinCycle.RemoveListener(stopWinCycle);
        }

        /// <summary>
        /// Zeroing duration ends the action; the side-effect flag is set at most once.
        /// </summary>
        protected virtual void stopWinCycle()
        {
            _stopCycle = true;
            if(sideEffectApplied == false)
            {
                applyNonVisualSideEffects();
            }
            duration = 0;
        }

        public bool stopCycle { get { return _stopCycle; } }

        public bool sideEffectApplied { get { return _sideEffectApplied; } }

        protected void applyNonVisualSideEffects()
        {
            _sideEffectApplied = true;
        }

        private static object getDataPropertyRecursive(object data, string propertyName)
        {
            object dataVal = null;

            if (data == null)
            {
                return dataVal;
            }

            // Types are compared exactly, so other list types or ResultAction subclasses fall
            // through to the reflection branch.
            if (data.GetType() == typeof(System.Collections.Generic.List<ResultAction>))
            {
                System.Collections.Generic.List<ResultAction> ra = data as System.Collections.Generic.List<ResultAction>;
                foreach (ResultAction action in ra)
                {
                    // The first child with a non-null value wins, so with two actions both naming
                    // "pack" the first one's value is returned.
                    object childVal = getDataPropertyRecursive(action, propertyName);
                    if (childVal != null)
                    {
                        dataVal = childVal;
                        break;
                    }
                }
            }
            else if (data.GetType() == typeof(ResultAction))
            {
                ResultAction resultAction = data as ResultAction;
                if (resultAction.properties != null)
                {
                    foreach (ResultActionPropertyValue rapv in resultAction.properties)
                    {
                        if (rapv.name == propertyName)
                        {
                            dataVal = rapv.value;
                            break;
                        }
                    }
                }
            }
            else if (data != null && data.HasProperty(propertyName))
            {
                // Only public properties are found; fields are not.
                dataVal = data.GetPropertyValue(propertyName);
            }

            return dataVal;
        }

        public object getDataProperty(string propertyName, object defaultValue = null)
        {
            object dataValue = getDataPropertyRecursive(data, propertyName);

            // A property holding null is treated as missing.
            if (dataValue == null)
            {
                dataValue = defaultValue;
            }

            return dataValue;
        }

        public bool getBooleanProperty(string propertyName, bool defaultValue = false)
        {
            object dataValue = getDataProperty(propertyName);

            if(dataValue == null)
            {
                dataValue = defaultValue;
            }
            else if(dataValue.GetType() == typeof(string))
            {
                // Only the exact string "true" is true, so "True" gives false.
                dataValue = dataValue.ToString() == "true";
            }
            else
            {
                // Any value that is neither string nor bool throws InvalidCastException when
                // unboxed.
                dataValue = (bool)dataValue;
            }
            return (bool)dataValue;
        }

        /// <summary>
        /// Adds the delta of every ActualAward with a matching id; zero if none match.
        /// </summary>
        public double getAward(WinningCombination win, string awardId)
        {
            double amount = 0;
            foreach (ActualAward actualAward in win.actualAward)
            {
                if (actualAward.awardId == awardId)
                {
                    amount += actualAward.delta;
                }
            }
            return amount;
        }

        /// <summary>
        /// With deltas 5 and 3 for "coins" across two wins, index -1 gives 8 and index 1 gives 3.
        /// </summary>
        public virtual double getTotalAward(string awardId, bool ignoreWinIndex = false)
        {
            double amount = 0;
            // ignoreWinIndex allow to request the total amount of awards, for a given awardId, 
            // instead of the previously requested win amount
            if(ignoreWinIndex || _winIndex == -1)
            {
                foreach (WinningCombination win in _wins)
                {
                    amount += getAward(win, awardId);
                }
            }
            else
            {
                amount = getAward(_wins[_winIndex], awardId);
            }
            return amount;
        }

        public BetterList<uint> reelPositions 
        { 
            get { return _reelPositions; }
            set { _reelPositions = value; }
         }
    }

    /// <summary>
    /// GetPropertyValue assumes the property exists, which is why the lookup above checks
    /// HasProperty first.
    /// </summary>
    public static class ObjExtensions
    {
        public static bool HasProperty(this object obj, string propertyName)
        {
            return obj.GetType().GetProperty(propertyName) != null;
        }

        public static object GetPropertyValue(this object obj, string propertyName)
        {
            return obj.GetType().GetProperty(propertyName).GetValue(obj, null);
        }
    }
}
