/*
 * Gives thirteen parameter item base classes the same two members. Each member forwards the item's
 * command to a static CommandClass method. One returns the command's native CommandBase pointer
 * and the other runs the command's object check. The bodies are identical, so any change to how an
 * item reaches its command has to be repeated in every class here. The alias makes CommandBase
 * name the DJ2Command struct.
 */
using CommandBase = DJ2Command.CommandBase;

namespace RcLibraryClass
{
    // The halves of the parameter item bases that reach the command's native object.
    partial class CommandParameterItemBase
    {
        /// <summary>
        /// The item holds no native pointer of its own. Each call asks CommandClass again for the
        /// one behind command.
        /// </summary>
        public unsafe CommandBase* GetNativeCommand() => CommandClass.GetNativeCommand(command);

        /// <summary>
        /// The check is the command's as a whole, and items have no object check of their own. Call
        /// it before using GetNativeCommand's result.
        /// </summary>
        public void EnsureObject() => CommandClass.EnsureObject(command);
    }

    partial class PointParameterItemBase
    {
        public unsafe CommandBase* GetNativeCommand() => CommandClass.GetNativeCommand(command);

        public void EnsureObject() => CommandClass.EnsureObject(command);
    }

    partial class PointListParameterItemBase
    {
        public unsafe CommandBase* GetNativeCommand() => CommandClass.GetNativeCommand(command);

        public void EnsureObject() => CommandClass.EnsureObject(command);
    }

    partial class LengthParameterItemBase
    {
        public unsafe CommandBase* GetNativeCommand() => CommandClass.GetNativeCommand(command);

        public void EnsureObject() => CommandClass.EnsureObject(command);
    }

    partial class AngleParameterItemBase
    {
        public unsafe CommandBase* GetNativeCommand() => CommandClass.GetNativeCommand(command);

        public void EnsureObject() => CommandClass.EnsureObject(command);
    }

    partial class DoubleParameterItemBase
    {
        public unsafe CommandBase* GetNativeCommand() => CommandClass.GetNativeCommand(command);

        public void EnsureObject() => CommandClass.EnsureObject(command);
    }

    partial class IntegerParameterItemBase
    {
        public unsafe CommandBase* GetNativeCommand() => CommandClass.GetNativeCommand(command);

        public void EnsureObject() => CommandClass.EnsureObject(command);
    }

    partial class ScaleParameterItemBase
    {
        public unsafe CommandBase* GetNativeCommand() => CommandClass.GetNativeCommand(command);

        public void EnsureObject() => CommandClass.EnsureObject(command);
    }

    partial class TextParameterItemBase
    {
        public unsafe CommandBase* GetNativeCommand() => CommandClass.GetNativeCommand(command);

        public void EnsureObject() => CommandClass.EnsureObject(command);
    }

    partial class ListParameterItemBase
    {
        public unsafe CommandBase* GetNativeCommand() => CommandClass.GetNativeCommand(command);

        public void EnsureObject() => CommandClass.EnsureObject(command);
    }

    partial class ShapeParameterItemBase
    {
        public unsafe CommandBase* GetNativeCommand() => CommandClass.GetNativeCommand(command);

        public void EnsureObject() => CommandClass.EnsureObject(command);
    }

    partial class ShapeGroupParameterItemBase
    {
        public unsafe CommandBase* GetNativeCommand() => CommandClass.GetNativeCommand(command);

        public void EnsureObject() => CommandClass.EnsureObject(command);
    }

    partial class MultipleParameterItemBase
    {
        /// <summary>
        /// This is the same pair as in the other bases. It is kept identical so that every
        /// parameter kind reaches its command the same way.
        /// </summary>
        public unsafe CommandBase* GetNativeCommand() => CommandClass.GetNativeCommand(command);

        public void EnsureObject() => CommandClass.EnsureObject(command);
    }
}
