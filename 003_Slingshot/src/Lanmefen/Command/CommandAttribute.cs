/*
 * Marks a method, property or field as a debug command with a slash-separated path and a
 * description. CommandStore finds it by reflection, and CommandBase splits the path into group and
 * name.
 */
using System;

namespace Lanmefen.Command
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field)]
    public class CommandAttribute : Attribute
    {
        #region Public Properties

        public string Description { get { return m_strDescription; } }
        public string Path { get { return m_strPath; } }

        #endregion

        #region Constructors

        /// <summary>
        /// Both arguments are required, but only null is rejected; an empty string passes.
        /// </summary>
        public CommandAttribute(string strPath, string strDescription)
        {
            if(strPath == null)
                throw new ArgumentNullException("strPath");

            if(strDescription == null)
                throw new ArgumentNullException("strDescription");

            m_strDescription = strDescription;
            m_strPath = strPath;
        }

        #endregion

        #region Private Data

        private string m_strDescription;
        private string m_strPath;

        #endregion
    }
}
