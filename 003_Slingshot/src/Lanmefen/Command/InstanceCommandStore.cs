/*
 * Builds a command tree for a single object. InstanceCommandAttribute marks the members that
 * belong to this store, and the store scans only that object's runtime type, placing the commands
 * under a non-static root named after the type.
 */
using System;

namespace Lanmefen.Command
{
    public class InstanceCommandAttribute : CommandAttribute
    {
        public InstanceCommandAttribute(string strPath, string strDescription) : base(strPath, strDescription)
        {
            
        }
    }

    class InstanceCommandStore : CommandStore
    {
        #region Constructors

        /// <summary>
        /// The base constructor first creates a "Debug Menu" root, which is replaced here before
        /// grouping so that commands attach to the instance root.
        /// </summary>
        InstanceCommandStore(object instance)
        {
            Instance = instance;
            m_rootCommandGroup = new CommandGroup(this, "Instance of: " + instance.GetType().Name, false);
            ProcessType(instance.GetType(), m_commands, typeof(InstanceCommandAttribute));
            ProcessCommandsIntoGroups(m_commands, m_rootCommandGroup, this);  
        }


        public static InstanceCommandStore NewInstanceCommandStore(object instance)
        {
            if (instance == null)
                throw new ArgumentNullException("instance");

            InstanceCommandStore commandStore = new InstanceCommandStore(instance);

            return commandStore;
        }

        public object Instance { get; private set; }

        #endregion
    }
}
