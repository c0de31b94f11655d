// Stand-in for StrangeIoC's IContext.
namespace strange.extensions.context.api
{
	public interface IContext
	{
		IContext Start();
		/// <summary>A view registering: its mediators are made.</summary>
		void AddView(object view);
		/// <summary>A view going away: its mediators are removed.</summary>
		void RemoveView(object view);
		/// <summary>The context view is destroyed.</summary>
		void OnRemove();
	}
}
