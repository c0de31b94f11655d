/*
 * Recycles display components of one type T so they do not have to be instantiated again. A
 * released instance is moved under a hidden root for its type, deactivated and queued. A later
 * request takes it back out, reactivates it and re-runs its setup. Each closed type, such as
 * ElementPool<ImageElement>, is its own singleton with its own root and queues. A caller tries
 * GetFromPool first; on null it creates the object normally, registers it with AddActiveToPool,
 * and later hands it back through ReleaseToPool.
 */
namespace Slingshot.Core
{
    using Slingshot.Display;
    using UnityEngine;
    using System.Collections.Generic;


    class ElementPool<T> : Singleton<ElementPool<T>> where T : DisplayElement
    {

        /// <summary>
        /// Created once by InitPoolRoot; every released instance is parented under it while
        /// inactive, so InitPoolRoot must run before the first release.
        /// </summary>
        private GameObject _poolRoot;
        private List<T> _activeObjects = new List<T>();
        /// <summary>
        /// FIFO order, so the instance released earliest is handed out first.
        /// </summary>
        private Queue<T> _inactiveObjects = new Queue<T>();


        /// <summary>
        /// The public parameterless constructor satisfies the new() constraint Singleton needs to
        /// create the shared instance.
        /// </summary>
        public ElementPool()
        {
        }

        public void InitPoolRoot(GameObject bootstrapGameObject)
        {
            // Later calls do nothing, so the root stays under the first bootstrap object passed
            // in.
            if (_poolRoot == null)
            {
                _poolRoot = new GameObject("__PoolRoot_" + typeof(T).Name, new System.Type[] { typeof(RectTransform) });
                _poolRoot.transform.SetParent(bootstrapGameObject.transform);
            }
        }

        public GameObject GetGameObjectFromPool()
        {
            T objectInstance = GetFromPool();
            if (objectInstance == null)
            {
                return null;
            }
            return objectInstance.gameObject;
        }



        public T GetFromPool()
        {
            // An empty queue yields null rather than a new object; the caller must then
            // instantiate one itself.
            if (_inactiveObjects.Count == 0)
            {
                return (T)null;
            }

            T objectInstance = _inactiveObjects.Dequeue();
            ActivateObject(objectInstance);

            return objectInstance;
        }

        private void ActivateObject(T objectInstance)
        {
            // Activation comes before Awake and Start so the GameObject is active while they run;
            // calling them directly re-runs the element's setup as if it were newly instantiated.
            objectInstance.gameObject.SetActive(true);
            _activeObjects.Add(objectInstance);

            objectInstance.Awake();
            objectInstance.Start();
        }

        public void AddActiveToPool(GameObject gameObject)
        {
            // The GameObject must carry a T component.
            AddActiveToPool(gameObject.GetComponent<T>());
        }
        
        // This is used because we want normal executions to pass through Awake(), Start(), as in instanceiation, but we don't wont to use the pools for these initial instances.
        public void AddActiveToPool(T objectInstance)
        {
            _activeObjects.Add(objectInstance);
        }

        public void ReleaseToPool(GameObject gameObject)
        {
            ReleaseToPool(gameObject.GetComponent<T>());
        }

        public void ReleaseToPool(T objectInstance)
        {
            _activeObjects.Remove(objectInstance);
            DeactivateObject(objectInstance);
        }

        private void DeactivateObject(T objectInstance)
        {
            // The children check is skipped only when T is exactly AnimatedDisplayElement;
            // subclasses of it are still checked.
            if (objectInstance.gameObject.transform.childCount > 0 && typeof(T) != typeof(AnimatedDisplayElement))
            {
                Debug.LogError(objectInstance.gameObject.name + " has children! Make sure the dispose function cleaned up the children. Or you may have been using gameObject.transform directly to set parent.");
            }
            objectInstance.gameObject.transform.SetParent(_poolRoot.transform);
            objectInstance.gameObject.SetActive(false);
            _inactiveObjects.Enqueue(objectInstance);
        }

    }
}
