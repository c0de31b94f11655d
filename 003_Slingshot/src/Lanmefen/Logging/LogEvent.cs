/*
 * Records one log message with its group, level, stack trace and time received, in fields Unity
 * can serialize. The stack trace is held in a wrapper and the time as a long, and the properties
 * rebuild the original values.
 */
using System;
using System.Text;

using UnityEngine;

namespace Lanmefen.Logging
{
    [Serializable]
    public class LogEvent
	{
        public const string StackTraceSeparator = "\n\n";

	    [SerializeField]
	    private LogGroup m_logGroup;

        [SerializeField]
		private string m_strMessage;

        [SerializeField]
        private StackTraceWrapper m_stackTraceWrapper;

        [SerializeField]
        private LogLevel m_eLogLevel;

        /// <summary>
        /// The date is held as DateTime.ToBinary so the serializer sees a plain long.
        /// DateTime.FromBinary in DateReceived restores it, Kind included.
        /// </summary>
        [SerializeField]
		private long m_iDateReceivedInBinary;

        public LogEvent(LogGroup logGroup, string strMessage, StackTrace stackTrace, LogLevel eLogLevel, DateTime dateReceived)
        {
            if (logGroup == null)
            {
                throw new ArgumentNullException("logGroup");
            }

            if (strMessage == null)
            {
                throw new ArgumentNullException("strMessage");
            }

            // This rejects casts to values that LogLevel does not declare, such as (LogLevel)99.
            if (!Enum.IsDefined(typeof(LogLevel), eLogLevel))
            {
                throw new ArgumentException("Log level is not valid.", "eLogLevel");
            }

            m_logGroup = logGroup;
            // Leading and trailing whitespace is removed before the message is stored.
            m_strMessage = strMessage.Trim();
            m_stackTraceWrapper = new StackTraceWrapper(stackTrace);
            m_eLogLevel = eLogLevel;
            m_iDateReceivedInBinary = dateReceived.ToBinary();
        }

		public LogGroup LogGroup {
			get { return m_logGroup; }
		}

		public string Message {
			get { return m_strMessage; }
		}

		public StackTrace StackTrace {
		    get { return m_stackTraceWrapper.StackTrace; }
		}

		public LogLevel LogLevel {
			get { return m_eLogLevel; }
		}

        public DateTime DateReceived {
			get { return DateTime.FromBinary(m_iDateReceivedInBinary); }
		}

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendLine(Message);

            // When there is no stack trace, the output is only the message line.
            if (StackTrace != null)
            {
                builder.AppendLine("Stack Trace:");
                builder.AppendLine(StackTrace.ToString());
            }
            return builder.ToString();
        }
    }
}
