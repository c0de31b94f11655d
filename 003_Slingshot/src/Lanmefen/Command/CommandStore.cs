/*
 * Builds the debug-command tree by reflection. NewCommandStore creates a store inside
 * Loom.RunAsync and scans every type in the assembly that declares CommandStore for members
 * carrying the given attribute type. Matching members become CommandMethod, CommandProperty or
 * CommandField entries in m_commands, are arranged under a root group, and the finished store is
 * handed to the completion handler. ProcessType and ProcessCommandsIntoGroups are static and are
 * also used by InstanceCommandStore for a single object's type with its own root.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Lanmefen.Util;
using Lanmefen.Logging;

namespace Lanmefen.Command
{
    public class CommandStore
    {   
        #region Constructors

        /// <summary>
        /// The root is static and named "Debug Menu". Because the name has no slash, its Path and
        /// Name are both that text.
        /// </summary>
        protected CommandStore()
        {
            m_rootCommandGroup = new CommandGroup(this, "Debug Menu", true);     
        }

        public static void NewCommandStore(Action<CommandStore> completionHandler)
        {
            NewCommandStore(completionHandler, typeof(CommandAttribute));
        }

        /// <summary>
        /// The store reaches the caller only through completionHandler, after scanning and grouping
        /// finish inside the Loom.RunAsync callback; nothing is returned.
        /// </summary>
        public static void NewCommandStore(Action<CommandStore> completionHandler, Type attributeType)
        {
            if (completionHandler == null)
                throw new ArgumentNullException("completionHandler");

            Loom.RunAsync(() =>
            {
                CommandStore commandStore = new CommandStore();
                commandStore.ProcessAssembly(typeof(CommandStore).Assembly, attributeType);
                completionHandler(commandStore);
            } );
        }

        #endregion

        #region Public Properties
        public CommandGroup RootCommandGroup { get { return m_rootCommandGroup; } }

        public IEnumerable<CommandBase> AllCommands { get { return m_commands; } }

        #endregion

        /// <summary>
        /// Appends to commandList rather than replacing its contents. Members are matched on the
        /// given type with public and non-public, instance and static binding, attributes are not
        /// looked up on overridden members, and only the first matching attribute on a member is
        /// used. Attribute matching also accepts derived attribute types, so a scan for
        /// CommandAttribute also picks up members marked with InstanceCommandAttribute.
        /// </summary>
        public static void ProcessType(Type type, List<CommandBase> commandList, Type attributeType)
        {
            //gather methods
            var methods = type.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);

            //process methods for command attributes.
            foreach(MethodInfo info in methods)
            {
                object[] aAttributes = info.GetCustomAttributes(attributeType, false);
                if (aAttributes.Length <= 0)
                    continue;

                // If the constructor fails, for example on a null attribute, the error is logged
                // and only that method is skipped.
                try
                {
                    var commandMethod = new CommandMethod(aAttributes[0] as CommandAttribute, info);
                    commandList.Add(commandMethod);
                }
                catch (Exception e)
                {
                    Logger.LogError(LogGroups.Lanmefen, e.Message);
                }
                
            }

            // ** VALUES ** //
            // gather properties
            var propertyInfos = type.GetProperties(BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);

            //process properties
            foreach(PropertyInfo info in propertyInfos)
            {
                object[] aAttributes = info.GetCustomAttributes(attributeType, false);
                if (aAttributes.Length <= 0)
                    continue;

                // A property without a setter cannot be edited as a value, so it is logged and
                // left out.
                if(info.CanWrite == false)
                {
                    Logger.LogError(LogGroups.Lanmefen, "Command can not have value set: " + info.DeclaringType.FullName + "." + info.Name);
                    continue;
                }

                CommandProperty commandProperty = new CommandProperty(aAttributes[0] as CommandAttribute, info.GetCustomAttributes(false), info);
                commandList.Add(commandProperty);
            }

            // gather fields
            var fieldInfos = type.GetFields(BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            
            //process fields.
            foreach(FieldInfo info in fieldInfos)
            {
                object[] aAttributes = info.GetCustomAttributes(attributeType, false);
                if (aAttributes.Length <= 0)
                    continue;

                // Readonly fields are rejected in the same way as properties without a setter.
                if (info.IsInitOnly)
                {
                    Logger.LogError(LogGroups.Lanmefen, "Command can not have value set: " + info.DeclaringType.FullName + "." + info.Name);
                    continue;
                }
                
                CommandField commandField = new CommandField(aAttributes[0] as CommandAttribute, info.GetCustomAttributes(false), info);
                commandList.Add(commandField);              
            }
        }

        /// <summary>
        /// Groups commands by exact Path. Missing parent groups are created so every nested group
        /// gets attached. For example, "A/B/X" plus "A/Y" creates groups "A/B" and "A",
        /// with "A/B" placed under "A".
        /// </summary>
        public static void ProcessCommandsIntoGroups(List<CommandBase> commands, CommandGroup rootCommandGroup, CommandStore commandStore)
        {
            // Groups are keyed by full path, and the root is stored under its own name.
            Dictionary<string, CommandGroup> commandGroups = new Dictionary<string, CommandGroup>();

            commandGroups.Add(rootCommandGroup.Name, rootCommandGroup);

            foreach(CommandBase command in commands)
            {
                // A command whose Path equals its Name has no group segment and goes straight into
                // the root.
                if(command.Path != command.Name)
                {
                    CommandGroup commandGroup = null;
                    if(commandGroups.TryGetValue(command.Path, out commandGroup) == false)
                    {
                        // A new group takes IsStatic from the first command that needs it, and so
                        // does each ancestor group created below.
                        commandGroup = new CommandGroup(commandStore, command.Path, command.IsStatic);
                        commandGroups.Add(command.Path, commandGroup);   

                        string strAncestorPath = command.Path;
                        int iSlash;
                        // Walks up the path: for "A/B/C" it adds "A/B" and then "A" if they are
                        // missing, and stops when no slash remains past index 0.
                        while ((iSlash = strAncestorPath.LastIndexOf('/')) > 0)
                        {
                            strAncestorPath = strAncestorPath.Substring(0, iSlash);
                            if (commandGroups.ContainsKey(strAncestorPath) == false)
                                commandGroups.Add(strAncestorPath, new CommandGroup(commandStore, strAncestorPath, command.IsStatic));
                        }
                    }
        
                    commandGroup.AddCommand(command);
                }
                else
                {
                    rootCommandGroup.AddCommand(command);
                }
            }

            // Runs only after all commands are placed, so within each group the leaf commands come
            // before subgroups, and subgroups follow dictionary enumeration order. Each group
            // attaches to the group at its path minus the last segment, which the ancestor walk
            // has already created. Top-level groups go to the root, and the root itself is
            // skipped.
            foreach(CommandGroup commandGroup in commandGroups.Values)
            {
                int iLastSlash = commandGroup.Path.LastIndexOf('/');

                if (iLastSlash > 0)
                {
                    string strParentPath = commandGroup.Path.Substring(0, iLastSlash);
                    CommandGroup parentGroup = null;
                    if(commandGroups.TryGetValue(strParentPath, out parentGroup))
                    {
                        parentGroup.AddCommand(commandGroup);
                    }
                }
                else if(commandGroup != rootCommandGroup) // no '/' in path, add it to root command group.
                    rootCommandGroup.AddCommand(commandGroup);
            }
        }

        /// <summary>
        /// Scans every type in the assembly, then groups everything collected so far in m_commands
        /// under m_rootCommandGroup.
        /// </summary>
        protected void ProcessAssembly(Assembly assembly, Type attributeType)
        {
            //gather types
            var types = assembly.GetTypes();

            foreach(Type type in types)
            {
                ProcessType(type, m_commands, attributeType);
            }

            ProcessCommandsIntoGroups(m_commands, m_rootCommandGroup, this);
        }

        #region Protected Data

        protected CommandGroup m_rootCommandGroup;

        protected readonly List<CommandBase> m_commands = new List<CommandBase>();

        #endregion
    }
}
