/*
 * Immutable origin, direction and destination for one navigation; goToScreen resolves the
 * destination, and origin is null for goHome paths.
 */
using UnityEngine;

namespace Slingshot.Game
{
    public class ScreenNavigationPath : IScreenNavigationPath
    {
        private string _origin;
        private string _direction;
        private string _destination;

        public ScreenNavigationPath(string origin, string direction, string destination)
        {
            _origin = origin;
            _direction = direction;
            _destination = destination;
        }

        public string origin { get { return _origin; } }
        public string direction { get { return _direction; } }
        public string destination { get { return _destination; } }
    }
}
