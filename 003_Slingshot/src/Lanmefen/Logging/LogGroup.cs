/*
 * A named on/off switch for log output whose identity is its trimmed name, ignoring case. Each new
 * instance is added to a static set, and the constructor throws if a group with the same name in
 * any case already exists.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

namespace Lanmefen.Logging
{
    [Serializable]
	public class LogGroup 
	{
        [SerializeField]
		private string m_strName;

        [SerializeField]
        private bool m_bEnabled;
		
        /// <summary>
        /// This set holds every group constructed. It relies on the overridden Equals and
        /// GetHashCode, so names match ignoring case.
        /// </summary>
        private static readonly HashSet<LogGroup> s_allLogGroups = new HashSet<LogGroup>();
        private string m_strLoweCaseName;


		public LogGroup( string strName, bool bEnabled = true) 
		{
            if (String.IsNullOrEmpty(strName))
            {
                throw new ArgumentException("Log group name must not be null or empty.", "strName");
            }

            // The name must be set before the Contains check, because hashing and equality read
            // it.
            m_strName = strName.Trim();
			m_bEnabled = bEnabled;
		
            // For example, creating "Net" after "NET" gives the hash of "net" and compares equal,
            // so the constructor throws and the new group is not added.
            if ( s_allLogGroups.Contains(this) )
            {
                throw new ArgumentException("A log group with the name \"" + strName + "\" has already been created.", "strName");
            }
            s_allLogGroups.Add(this);
		}

		public string Name 		{ get { return m_strName; } }
		public bool IsEnabled	{ get { return m_bEnabled; } set { m_bEnabled = value; } }

        public override bool Equals(object obj)
        {
            LogGroup logGroup = obj as LogGroup;
            return this == logGroup;
        }

        public override int GetHashCode()
        {
            return LowerCaseName.GetHashCode();
        }
		
        private string LowerCaseName
        {
            get
            {
                // The lowercase name is computed on first use and cached. Nothing in this class
                // changes the name after the constructor.
                if ( m_strLoweCaseName == null )
                {
                    m_strLoweCaseName = m_strName.ToLower();
                }

                return m_strLoweCaseName;
            }
        }

        public static bool operator==(LogGroup logGroup1, LogGroup logGroup2)
        {
            // The same reference, including two nulls, is equal. A single null is unequal to any
            // group.
            if ( ReferenceEquals(logGroup1, logGroup2) )
            {
                return true;
            }

            if ( ReferenceEquals(logGroup1, null) || ReferenceEquals(logGroup2, null) )
            {
                return false;
            }

            return logGroup1.LowerCaseName == logGroup2.LowerCaseName;
        }

        public static bool operator!=(LogGroup logGroup1, LogGroup logGroup2)
        {
            return !(logGroup1 == logGroup2);
        }
	}
}
