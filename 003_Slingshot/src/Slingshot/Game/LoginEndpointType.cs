/*
 * Fixed set of login endpoint identities. With a private constructor and no Equals or hash
 * override, the four static instances are compared by reference, so == and dictionary keys work
 * only with these shared objects. name feeds the localization and label keys.
 */
using System.Collections.Generic;

namespace Slingshot.Game
{
    // this should be a readonly struct, created once, and shared everywhere. don't create any more LoginEndpointType.
    public sealed class LoginEndpointType
    {
        public static readonly LoginEndpointType AMAZON     = new LoginEndpointType("amazon");
        public static readonly LoginEndpointType APPLE      = new LoginEndpointType("apple");
        public static readonly LoginEndpointType GOOGLE     = new LoginEndpointType("google");
        public static readonly LoginEndpointType FACEBOOK   = new LoginEndpointType("facebook");

        public string name { get; private set; }

        private LoginEndpointType(string name_)
        {
            this.name = name_;
        }

        public static List<LoginEndpointType> GetValues()
        {
            return new List<LoginEndpointType>() { AMAZON, APPLE, GOOGLE, FACEBOOK };
        }
    }
}
