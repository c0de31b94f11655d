/*
 * Read-only triple of origin, direction and destination keys for one navigation step.
 */
using UnityEngine;

namespace Slingshot.Game
{
	public interface IScreenNavigationPath
	{
		string origin { get; }
		string direction { get; }
		string destination { get; }
	}
}
