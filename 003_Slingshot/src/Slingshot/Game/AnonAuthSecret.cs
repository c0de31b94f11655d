/*
 * Persistent string value stored under the key "anon-secret", with all behavior inherited.
 */
using Slingshot.Core;

namespace Slingshot.Game
{
    public class AnonAuthSecret:PersistentKeyStringValue
    {
        public AnonAuthSecret():base("anon-secret")
        {
        }
    }
}
