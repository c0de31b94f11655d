/*
 * Returns the calling thread's id from AppDomain.GetCurrentThreadId.
 */
using System;

namespace Lanmefen.Util
{
    public class ThreadIdUtil
    {
        public ThreadIdUtil()
        {
        }

        public static int CurrentThreadId()
        {
            return AppDomain.GetCurrentThreadId();
        }
    }
}
