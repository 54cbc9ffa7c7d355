/*
 * Binds a general ParameterItem to one parameter of a command, and ParameterItemClass derives from
 * it. SetCommandParameterItem or SetMultipleParameterItem keeps the CommandClass and paramID. The
 * native item and its index are then resolved on demand through GetNativeCommand and Module1
 * calls. Name, Description, Enabled and IsOptional live only in this object.
 */
using System;
using System.ServiceModel;
using System.ServiceProcess;
using System.Xml.Serialization;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;
using ObleTia.WelnoRex.Command;
using ObleTia.WelnoRex.VstaIntegration;
using CommandBase = DJ2Command.CommandBase;
using CommandParameterType = DJ2Command.CommandParameterType;

namespace RcLibraryClass {
internal abstract partial class CommandParameterItemBase : ParameterItem, IParameterItemClassAdaptor {
    public CommandParameterItemBase() {
    }

    /// <summary>
    /// Unlike the typed bases this has no initializer, so it keeps the enum's default value.
    /// </summary>
    public override ParameterItemType ParameterType { get; }

    public override int ID
    {
        get
        {
            EnsureObject();
            return paramID;
        }
    }

    public override string Name { get; set; }

    public override string Description { get; set; }

    public override bool Enabled { get; set; }

    public override bool IsEmpty { get; }

    public override bool IsOptional { get; set; }

    public override unsafe ParameterValueSaveMode ValueSaveMode
    {
        set
        {
            EnsureObject();
            Module1.aheg(GetNativeParameterItem(), value);
            CommandBase* nativeCommand = GetNativeCommand();
            // The index from Module1.zxd, taken after Module1.aheg has stored the mode, is passed
            // to UpdateCurrentCommandWindow.
            command.UpdateCurrentCommandWindow(Module1.zxd(nativeCommand, paramID));
        }
    }

    public override Command Command
    {
        get
        {
            EnsureObject();
            return command;
        }
    }

    public override CommandParameterGroup Group
    {
        get
        {
            EnsureObject();
            // The command must already be bound, because the group is looked up in
            // command.ParameterGroups by the Module1.zxd index.
            return command.ParameterGroups[GetParameterIndex()];
        }
    }

    public override int Index
    {
        get
        {
            EnsureObject();
            return GetParameterIndex();
        }
    }

    public unsafe virtual DJ2Command.ParameterItemBase* GetNativeParameterItem() {
        CommandBase* nativeCommand = GetNativeCommand();
        if (nativeCommand == null)
            return null;
        return Module1.zxc(nativeCommand, paramID);
    }

    public virtual void SetCommandParameterItem(CommandClass command, int paramID) {
        this.command = command;
        this.paramID = paramID;
        multipleParamType = CommandParameterType.TypeInvalid;
        paramClassType = IParameterItemClassAdaptor.ParameterItemClassType.Command;
    }

    public virtual void SetMultipleParameterItem(CommandClass command, int paramID, CommandParameterType paramType) {
        this.command = command;
        this.paramID = paramID;
        // Unlike SetCommandParameterItem, this keeps the caller's paramType and marks the item as
        // MultipleParameter.
        multipleParamType = paramType;
        paramClassType = IParameterItemClassAdaptor.ParameterItemClassType.MultipleParameter;
    }

    public unsafe virtual int GetParameterIndex() {
        return Module1.zxd(GetNativeCommand(), paramID);
    }

	protected IParameterItemClassAdaptor.ParameterItemClassType paramClassType;
	protected CommandClass command;
	protected int paramID;
	protected CommandParameterType multipleParamType;
}

}
