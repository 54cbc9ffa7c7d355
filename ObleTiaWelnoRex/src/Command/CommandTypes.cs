/*
 * Declares the shared vocabulary for commands: four event-handler delegates with the usual
 * sender-plus-arguments shape, and a parameterless MacroCommandCallback. It also has enums for
 * command state, parameter kinds, how long parameter values are kept, and absolute or relative
 * point input.
 */
using System;

namespace ObleTia.WelnoRex.Command
{
    public delegate void CommandBeginEventHandler(object sender, CommandBeginEventArgs e);

    public delegate void CommandMouseMoveEventHandler(object sender, CommandMouseMoveEventArgs e);

    public delegate void CommandParameterChangedEventHandler(object sender, CommandParameterChangedEventArgs e);

    public delegate void CommandParameterGroupCurrentIndexChangedEventHandler(object sender, CommandParameterGroupCurrentIndexChangedEventArgs e);

    public delegate void MacroCommandCallback();

    /// <summary>
    /// End is the zero member, so an unset CommandState field, or default(CommandState), reads as
    /// End.
    /// </summary>
    public enum CommandState
    {
        End = 0,
        Execute = 1,
        Continue = 2,
        ParameterError = 3,
        CommandError = 4,
    }

    public enum ParameterItemType
    {
        Nothing = 0,
        Point = 1,
        PointList = 2,
        Length = 3,
        Angle = 4,
        Double = 5,
        Integer = 6,
        Scale = 7,
        Text = 8,
        List = 9,
        Shape = 10,
        ShapeGroup = 11,
        Multiple = 12,
    }

    /// <summary>
    /// Each flag equals 1 shifted left by the matching ParameterItemType value minus one: Point 1
    /// gives 1, Length 3 gives 4, and Integer 6 gives 32.
    /// </summary>
    [Flags]
    public enum ParameterItemTypeFlags
    {
        Point = 1,
        Length = 4,
        Integer = 32,
    }

    public enum ParameterValueSaveMode
    {
        OneTime = 0,
        InCommand = 1,
        Always = 2,
    }

    public enum PointParameterCoordinates
    {
        Absolute = 0,
        Relative = 1,
    }
}
