using System;
using System.Collections.Generic;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Command;
using CommandBase = DJ2Command.CommandBase;

namespace RcLibraryClass
{
    /// <summary>
    /// The API's command manager; the host creates one and hands it out through its Application.
    /// </summary>
    public class CommandManagerClass : CommandManager
    {
        CommandCollectionClass commands;
        Dictionary<string, CommandClass> commandList = new Dictionary<string, CommandClass>();

        public override CommandCollection Commands
        {
            get
            {
                EnsureObject();
                if (commands == null)
                {
                    commands = new CommandCollectionClass(this);
                }
                return commands;
            }
        }

        /// <summary>
        /// Makes the native command and its wrapper; a unique name can be added once.
        /// </summary>
        public unsafe Command AddCommand(string uniqueName, string name)
        {
            EnsureObject();
            if (commandList.ContainsKey(uniqueName)) throw new ArgumentException();
            CommandClass command = new CommandClass(Module1.CreateCommand(uniqueName, name));
            commandList.Add(uniqueName, command);
            return command;
        }

        /// <summary>
        /// The manager lives as long as the host, so it is always usable.
        /// </summary>
        public void EnsureObject()
        {
        }
    }

    unsafe class CommandClass : Command
    {
        protected CommandBase* nativeCommand;
        protected CommandParameterGroupCollectionClass parameterGroups;

        public CommandClass(CommandBase* nativeCommand)
        {
            this.nativeCommand = nativeCommand;
        }

        public CommandBase* GetNativeCommand()
        {
            return nativeCommand;
        }

        public override CommandParameterGroupCollection ParameterGroups
        {
            get
            {
                EnsureObject(this);
                if (parameterGroups == null)
                {
                    parameterGroups = new CommandParameterGroupCollectionClass(this);
                }
                return parameterGroups;
            }
        }

        /// <summary>
        /// Redraws the row of the parameter at that index in the host's command window.
        /// </summary>
        public void UpdateCurrentCommandWindow(int index)
        {
            Module1.UpdateCommandWindow(nativeCommand, index);
        }

        /// <summary>
        /// The native command of a parameter item's command, or null while it has none.
        /// </summary>
        public static CommandBase* GetNativeCommand(CommandClass command)
        {
            return command == null ? null : command.GetNativeCommand();
        }

        public static void EnsureObject(CommandClass command)
        {
            if (GetNativeCommand(command) == null) throw new ObjectDisposedException("");
        }
    }

    /// <summary>
    /// The steps of a command, one per native parameter item, in the command's order.
    /// </summary>
    unsafe class CommandParameterGroupCollectionClass : CommandParameterGroupCollection
    {
        protected CommandClass command;
        protected Dictionary<int, CommandParameterGroup> groupList = new Dictionary<int, CommandParameterGroup>();

        public CommandParameterGroupCollectionClass(CommandClass command)
        {
            this.command = command;
        }

        public override CommandParameterGroup this[int index]
        {
            get
            {
                CommandClass.EnsureObject(command);
                if (index < 0 || index >= Count) throw new ArgumentOutOfRangeException();
                int paramID = Module1.GetParameterItemID(command.GetNativeCommand(), index);
                CommandParameterGroup group;
                if (!groupList.TryGetValue(paramID, out group))
                {
                    group = new CommandParameterGroupClass(command, paramID);
                    groupList.Add(paramID, group);
                }
                return group;
            }
        }

        public override int Count
        {
            get
            {
                CommandClass.EnsureObject(command);
                return Module1.GetParameterItemCount(command.GetNativeCommand());
            }
        }

        /// <summary>
        /// Adds a step holding one item of that type.
        /// </summary>
        public override CommandParameterGroup Add(ParameterItemType type)
        {
            CommandClass.EnsureObject(command);
            int paramID = Module1.AddParameterItem(command.GetNativeCommand(), ParameterItemClass.ConvertParameterItemType(type));
            return this[Module1.zxd(command.GetNativeCommand(), paramID)];
        }
    }

    unsafe class CommandParameterGroupClass : CommandParameterGroup
    {
        protected CommandClass command;
        protected int paramID;
        protected ParameterItem parameterItem;

        public CommandParameterGroupClass(CommandClass command, int paramID)
        {
            this.command = command;
            this.paramID = paramID;
        }

        public override ParameterItem ParameterItem
        {
            get
            {
                CommandClass.EnsureObject(command);
                if (parameterItem == null)
                {
                    DJ2Command.ParameterItemBase* nativeItem = Module1.zxc(command.GetNativeCommand(), paramID);
                    ParameterItemType type = ParameterItemClass.ConvertParameterItemType(Module1.GetParameterItemType(nativeItem));
                    parameterItem = ParameterItemClass.CreateParameterItem(type, command, paramID);
                }
                return parameterItem;
            }
        }
    }

    /// <summary>
    /// The shapes a shape group parameter holds.
    /// </summary>
    class SelectedShapeCollectionClass : SelectedShapeCollection
    {
        protected ShapeGroupParameterItemClass parameterItem;

        public SelectedShapeCollectionClass(ShapeGroupParameterItemClass parameterItem)
        {
            this.parameterItem = parameterItem;
        }
    }
}
