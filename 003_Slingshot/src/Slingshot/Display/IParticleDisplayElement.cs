/*
 * A particle display element that is started with a float time value and can be stopped.
 */
namespace Slingshot.Display
{
    public interface IParticleDisplayElement : IDisplayElement, IDisplayable {
        void start(float time);
	    void stop();
    }
}
