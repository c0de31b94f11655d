/*
 * Wraps a Guid so Unity can store it: the text form in the serialized m_strGuid is the source of
 * truth, and the parsed Guid is cached on its first read.
 */
using System;
using UnityEngine;

namespace Lanmefen.Util
{
	[System.Serializable]
	public class SerializableGuid {
		[SerializeField] private string			m_strGuid;
        private Nullable<System.Guid> m_guid;

		//------------------------------------------------------------------------
		public SerializableGuid() {
			m_strGuid	= System.Guid.NewGuid().ToString();
		}

		//------------------------------------------------------------------------
		public SerializableGuid(System.Guid guid) {
			Guid	= guid;
		}

		//------------------------------------------------------------------------
		public SerializableGuid(string strGuid) {
			m_strGuid	= strGuid;
		}

		//------------------------------------------------------------------------
		public System.Guid Guid {
			get
            {
                // The string is parsed only here, so a malformed string given to the string
                // constructor throws FormatException on the first Guid read.
                if (!m_guid.HasValue)
                    m_guid = new System.Guid(m_strGuid);
                return m_guid.Value;
            }
			set
            {
                m_guid = value;
                m_strGuid = value.ToString();
            }
		}

        public string AsString
        {
            get
            {
                return m_strGuid;
            }
        }
	}
}
