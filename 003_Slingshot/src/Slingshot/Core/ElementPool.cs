/*
 * Routes pooling requests for four display element types to a separate typed pool singleton per
 * type, chosen by the exact runtime type passed in. InitPoolRoots hands the bootstrap object to
 * each typed pool, GetFromPool takes an object out, and AddToPool and ReleaseInPool forward
 * objects to the typed pool's AddActiveToPool and ReleaseToPool. When pooling is off, each call
 * does nothing and GetFromPool returns null, so callers must handle a null result.
 */
using Slingshot.Display;
using UnityEngine;
using UnityEngine.UI;
using Slingshot.Core;

namespace Slingshot.Core
{
    public class ElementPool : Slingshot.Core.Singleton<ElementPool>
    {
        private bool _settingFetched = false;
        private bool _isPoolingEnabled = true;
        /// <summary>
        /// Pooling defaults to on; only in development builds is the cheat setting read, once, and
        /// cached for later calls.
        /// </summary>
        public bool isPoolingEnabled
        {
            get
            {
                if (!_settingFetched && BuildGlobalProperties.isDevelopment)
                {
                    _isPoolingEnabled = CheatManager.Instance.Pooling;
                    _settingFetched = true;
                }
                return _isPoolingEnabled;
            }
        }

        public ElementPool()
        {
        }

        public void InitPoolRoots(GameObject bootstrapGameObject)
        {
            Singleton<ElementPool<DisplayElement>>.Instance.InitPoolRoot(bootstrapGameObject);
            Singleton<ElementPool<ImageElement>>.Instance.InitPoolRoot(bootstrapGameObject);
            Singleton<ElementPool<TextElement>>.Instance.InitPoolRoot(bootstrapGameObject);
            Singleton<ElementPool<AnimatedDisplayElement>>.Instance.InitPoolRoot(bootstrapGameObject);
        }

        public GameObject GetFromPool( System.Type elementType )
        {
            if( !isPoolingEnabled )
            {
                return null;
            }

            // Matching uses type equality, so a subclass of one of these types is not recognised
            // and yields null, as does any other type.
            if( elementType == typeof(DisplayElement) )
            {
                return Singleton<ElementPool<DisplayElement>>.Instance.GetGameObjectFromPool();
            }
            if( elementType == typeof(ImageElement) )
            {
                return Singleton<ElementPool<ImageElement>>.Instance.GetGameObjectFromPool();
            }
            if( elementType == typeof(TextElement) )
            {
                return Singleton<ElementPool<TextElement>>.Instance.GetGameObjectFromPool();
            }
            if( elementType == typeof(AnimatedDisplayElement) )
            {
                return Singleton<ElementPool<AnimatedDisplayElement>>.Instance.GetGameObjectFromPool();
            }

            return null;
        }

        public void AddToPool( GameObject gameObject, System.Type elementType )
        {
            if( !isPoolingEnabled )
            {
                return;
            }

            // A type outside the four falls through every branch and the object is not added to
            // any pool.
            if( elementType == typeof(DisplayElement) )
            {
                Singleton<ElementPool<DisplayElement>>.Instance.AddActiveToPool( gameObject );
            } else if( elementType == typeof(ImageElement) )
            {
                Singleton<ElementPool<ImageElement>>.Instance.AddActiveToPool( gameObject );
            } else if( elementType == typeof(TextElement) )
            {
                Singleton<ElementPool<TextElement>>.Instance.AddActiveToPool( gameObject );
            } else if( elementType == typeof(AnimatedDisplayElement) )
            {
                Singleton<ElementPool<AnimatedDisplayElement>>.Instance.AddActiveToPool( gameObject );
            }
        }

        public void ReleaseInPool( GameObject gameObject, System.Type elementType )
        {
            if( !isPoolingEnabled )
            {
                return;
            }

            if( elementType == typeof(DisplayElement) )
            {
                Singleton<ElementPool<DisplayElement>>.Instance.ReleaseToPool( gameObject );
            } else if( elementType == typeof(ImageElement) )
            {
                Singleton<ElementPool<ImageElement>>.Instance.ReleaseToPool( gameObject );
            } else if( elementType == typeof(TextElement) )
            {
                // Text elements get placeholder text built from the object's name before release,
                // so an object named Label shows "~ Label ~".
                gameObject.GetComponent<Text>().text = "~ " + gameObject.name + " ~";
                Singleton<ElementPool<TextElement>>.Instance.ReleaseToPool( gameObject );
            } else if( elementType == typeof(AnimatedDisplayElement) )
            {
                Singleton<ElementPool<AnimatedDisplayElement>>.Instance.ReleaseToPool( gameObject );
            }
        }
    }
}
