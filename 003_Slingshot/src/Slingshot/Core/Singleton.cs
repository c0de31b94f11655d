/*
 * Lazily creates one shared instance of T through its parameterless constructor the first time
 * Instance is read.
 */
namespace Slingshot.Core
{
    public class Singleton<T> where T : class, new()
    {
        /// <summary>
        /// The static field belongs to each closed generic type, so Singleton&lt;A&gt; and
        /// Singleton&lt;B&gt; hold separate instances.
        /// </summary>
        private static T _Instance;

        public static T Instance
        {
            get
            {
                if (Singleton<T>._Instance == null)
                {
                    Singleton<T>._Instance = new T();
                }
                return Singleton<T>._Instance;
            }
        }
    }
}
