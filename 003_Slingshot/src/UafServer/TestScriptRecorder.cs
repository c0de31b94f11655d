/*
 * A MonoBehaviour whose Unity callbacks and header and footer writers are all empty, with a nested
 * Timer that measures wall-clock time since its Start call; IsTestScriptRecorderEnabled always
 * returns false.
 */
namespace UafServer
{
    using System;
    using UnityEngine;

    public class TestScriptRecorder : MonoBehaviour
    {
        private class Timer
        {
            private DateTime mStart;

            public Timer()
            {
                
            }

            public void Start()
            {
                mStart = DateTime.Now;
            }
            
            public TimeSpan GetElapsedTime()
            {
                // Before Start is called, mStart holds DateTime.MinValue, so the elapsed time is
                // measured from that value.
                return DateTime.Now - mStart;
            }
        }

        public TestScriptRecorder()
        {
        }

        // Use this for initialization
        void Start()
        {
        }
        
        // Update is called once per frame
        void Update()
        {
        }

        void OnApplicationQuit()
        {
        }

        private bool IsTestScriptRecorderEnabled()
        {
            return false;
        }

        private void WriteTestScriptHeader()
        {
        }

        private void WriteTestScriptFooter()
        {
        }
    }

}
