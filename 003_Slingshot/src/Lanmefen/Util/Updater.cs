/*
 * Keeps one Updater component on the scene object named "__Bootstrap", creating it on demand, and
 * forwards Unity's per-frame Update to Loom.InternalUpdate. The thread that first creates the
 * instance is recorded as the main thread, and IsMainThread compares against that thread.
 * Instance, CreateInstanceNow and CreateInstanceSafely all go through one lock-guarded creation
 * path.
 */
using System;

using UnityEngine;

namespace Lanmefen.Util
{
	public class Updater: MonoBehaviour{
		//-----------------------------------------------------------------------
		public delegate void UpdatingEventHandler();
        //-----------------------------------------------------------------------
        public event UpdatingEventHandler Updating;
		//-----------------------------------------------------------------------
		public static Updater Instance	
        {
			get {
                // Every read runs the creation check. While no "__Bootstrap" object exists,
                // Instance stays null and creation is tried again on the next read.
                CreateInstanceNow();
                return s_instance;
			}
		}
        //-----------------------------------------------------------------------
        private static int s_mainThread               = 0;
        private static Updater s_instance             = null;
        private static object  s_instanceLockObj      = new object();
        //-----------------------------------------------------------------------
        private static int CurThreadId
        {
            get
            {
                return ThreadIdUtil.CurrentThreadId();
            }
        }
        //-----------------------------------------------------------------------
        public static bool IsMainThread
        {
            get
            {
                // Before any instance is created s_mainThread is 0, so until then this compares
                // the current id against 0.
                return CurThreadId == s_mainThread;
            }
        }        
        //-----------------------------------------------------------------------
        public static void CreateInstanceSafely( Action<Updater> completionHandler)
        {
            // The unlocked check skips the lock once an instance exists, and the second check
            // inside the lock stops two racing threads from both creating one.
            if (s_instance == null)
            {
                // don't want to lock if we've already created an instance...
                lock (s_instanceLockObj)
                {
                    if (s_instance == null)
                    {
                        CreateInstance();
                    }
                }
            }

            // The handler runs synchronously on the caller's thread and receives null when no
            // bootstrap object was found.
            if(completionHandler != null)
                completionHandler(s_instance);
        }
        //-----------------------------------------------------------------------
        public static void CreateInstanceNow()
        {
            if (s_instance == null)
            {
                // don't want to lock if we've already created an instance...
                lock (s_instanceLockObj)
                {
                    if (s_instance == null)
                    {
                        CreateInstance();
                    }
                }
            }
        }
        //-----------------------------------------------------------------------
        void Update()
        {
            Loom.InternalUpdate();
        }

        //-----------------------------------------------------------------------
        private static void CreateInstance()
        {
            // This is recorded before the lookup, so the creating thread becomes the main thread
            // even when no bootstrap object is found.
            s_mainThread = CurThreadId;

            GameObject BootStrapObject              = GameObject.Find("__Bootstrap");

            if ( BootStrapObject != null)
            {
                s_instance = BootStrapObject.GetComponent<Updater>();

                // An Updater already on the object is reused, and one is added only when none is
                // attached.
                if (s_instance == null)
                {
                    s_instance = BootStrapObject.AddComponent<Updater>();
                }
            }
        }
    }
}
