/*
 * Holds a StackTrace in a serializable wrapper that separately records whether the trace passed in
 * was null.
 */
using System;
using UnityEngine;
using System.Diagnostics;

namespace Lanmefen.Logging
{
    /// <summary>
    /// A Unity friendly wrapper for .Net's standard StackTrace class
    /// </summary>
    [Serializable]
    internal class StackTraceWrapper
    {
        [SerializeField]
        private bool m_bNull;
        [SerializeField]
        private StackTrace m_stackTrace;

        public StackTraceWrapper( StackTrace stackTrace )
        {
            m_bNull = stackTrace == null;
            m_stackTrace = stackTrace;
        }


        public StackTrace StackTrace
        {
            // The flag decides null rather than the field, so a null input always reads back as
            // null.
            get { return m_bNull ? null : m_stackTrace; }
        }
    }
}
