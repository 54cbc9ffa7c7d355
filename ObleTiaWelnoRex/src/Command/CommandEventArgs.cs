/*
 * Event argument classes for a command starting, the mouse moving during a command, a parameter
 * item changing and the current step changing. Each constructor stores its single argument in a
 * get-only property without a null check, so a handler can read it but can't replace it.
 */
using System;

namespace ObleTia.WelnoRex.Command
{
    // Each event args class carries the subject of its event; subscribers read it there.
    public class CommandBeginEventArgs : EventArgs
    {
        public CommandBeginEventArgs(Command command)
        {
            Command = command;
        }

        public Command Command { get; }
    }

    public class CommandMouseMoveEventArgs : EventArgs
    {
        public CommandMouseMoveEventArgs(Command command)
        {
            Command = command;
        }

        public Command Command { get; }
    }

    public class CommandParameterChangedEventArgs : EventArgs
    {
        public CommandParameterChangedEventArgs(ParameterItem parameterItem)
        {
            ParameterItem = parameterItem;
        }

        public ParameterItem ParameterItem { get; }
    }

    public class CommandParameterGroupCurrentIndexChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Carries the step that became current rather than a number; its item's Index gives the
        /// position.
        /// </summary>
        public CommandParameterGroupCurrentIndexChangedEventArgs(CommandParameterGroup parameterGroup)
        {
            ParameterGroup = parameterGroup;
        }

        public CommandParameterGroup ParameterGroup { get; }
    }
}
