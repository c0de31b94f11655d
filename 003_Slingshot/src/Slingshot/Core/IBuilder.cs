using UnityEngine;

namespace Slingshot.Core
{
	public interface IBuilder
	{
		/// <summary>
		/// Receives the target GameObject from the caller rather than creating one.
		/// </summary>
		void build(GameObject go);
	}
}
