// Stands in for the Unity engine: UnityEngine.SocialPlatforms and the Social front end; no platform is signed in.
using System;

namespace UnityEngine.SocialPlatforms
{
    public interface IAchievement
    {
        string id { get; set; }
        double percentCompleted { get; set; }
        bool completed { get; }
    }

    public interface ILocalUser
    {
        string id { get; }
        bool authenticated { get; }
    }

    // the local user when no platform is active: not signed in
    class LocalUser : ILocalUser
    {
        public string id { get { return "0"; } }
        public bool authenticated { get { return false; } }
    }
}

namespace UnityEngine
{
    using UnityEngine.SocialPlatforms;

    public static class Social
    {
        static readonly ILocalUser NoUser = new LocalUser();
        public static ILocalUser localUser { get { return NoUser; } }
    }
}
