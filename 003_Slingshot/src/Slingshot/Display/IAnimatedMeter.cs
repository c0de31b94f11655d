using System.Linq;

namespace Slingshot.Display {
    /// <summary>
    /// An animated meter provides a continuous double value and a method for animating from the current value
    /// to a target value. Interfaces implementing IAnimatedMeter can be assigned to a MeterController so that
    /// meter views can update their graphics based on the current value of the meter.
    /// </summary>
    public interface IAnimatedMeter {
        
        //
        // set to instantly change the value, no animation
        double currentValue { get; set; }


        //
        // returns the target value that the value will be animated towards, equal to currentValue if not animating
        double targetValue { 
            // Read-only here. It changes through setNextValue, while setting currentValue jumps
            // without animating.
            get;
        }

        //
        // tell the meter to read a new target value over time, any current animation
        // is cancelled and the value is animated to the new value over the specified time
        void setNextValue(double value, double duration = 1);

        //
        // cancel any current animation
        void cancelAnimation();

    }
}
