/*
 * Defines the shared shape of a debug command: Path, Name, Description and whether it is static.
 * It also defines CommandGroup, a node that holds commands and nested groups to form the menu
 * tree. Leaf commands take Path and Name from a CommandAttribute, while groups are built from a
 * path string by CommandStore.ProcessCommandsIntoGroups and can print themselves recursively.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Lanmefen.Command
{
    public class CommandBase
    {
        public CommandBase(CommandAttribute commandAttribute)
        {
            IsStatic = false;

            if (commandAttribute == null)
                throw new ArgumentNullException("commandAttribute");

            // Splits at the last slash: "Net/Tools/Ping" gives Path "Net/Tools" and Name "Ping". A
            // path with no slash, or whose only slash is at index 0, keeps the whole string as
            // both Path and Name, and the grouping step treats that as a root-level command.
            int iLastSlash = commandAttribute.Path.LastIndexOf('/');
            if (iLastSlash > 0)
            {
                Path = commandAttribute.Path.Substring(0, iLastSlash);
                Name = commandAttribute.Path.Substring(iLastSlash + 1);
            }
            else
            {
                Path = commandAttribute.Path;
                Name = commandAttribute.Path;
            }

            Description = commandAttribute.Description;
        }

        /// <summary>
        /// Unlike the attribute constructor, this one keeps the full string as Path, so a group
        /// "Net/Tools" has Path "Net/Tools" and Name "Tools". The grouping step relies on this to
        /// find a group's parent by cutting off the last segment. Description stays null.
        /// </summary>
        protected CommandBase(string strPath)
        {
            int iLastSlash = strPath.LastIndexOf('/');
            if (iLastSlash > 0)
            {
                Path = strPath;
                Name = strPath.Substring(iLastSlash + 1);
            }
            else
            {
                Path = strPath;
                Name = strPath;
            }
        }

        #region Public Properties

        public string Path { get; private set; }
        public string Description { get; private set; }
        public string Name { get; private set; }
        public bool IsStatic { get; protected set; }
        #endregion
    }

    public class CommandGroup : CommandBase
    {
        private List<CommandBase> m_commands = new List<CommandBase>();

        public CommandGroup(CommandStore commandStore, string strPath, bool bStatic)
            : base(strPath)
        {
            if(commandStore == null)
                throw new ArgumentNullException("commandStore");

            IsStatic = bStatic;
            CommandStore = commandStore;
        }

        public void AddCommand(CommandBase command)
        {
            m_commands.Add(command);
        }

        /// <summary>
        /// Writes one line per node and indents each level by one more tab. Nested groups recurse,
        /// while leaf commands print only their Name.
        /// </summary>
        public void Print(StringBuilder stringBuilder, string strPrefix)
        {
            stringBuilder.AppendLine(strPrefix + Name);
            foreach (CommandBase command in m_commands)
            {
                if (command is CommandGroup)
                {
                    var commandGroup = command as CommandGroup;
                    commandGroup.Print(stringBuilder, strPrefix + "\t");
                }
                else
                    stringBuilder.AppendLine(strPrefix + "\t" + command.Name);
            }
        }

        #region Public Properties

        public CommandStore CommandStore { get; private set; }

        public IEnumerable<CommandBase> Commands { get { return m_commands; } }


        #endregion
    }
}
