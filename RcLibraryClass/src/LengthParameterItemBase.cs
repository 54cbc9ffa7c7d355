/*
 * Wraps one length parameter of a command as a managed LengthParameterItem. Binding happens after
 * construction through SetCommandParameterItem or SetMultipleParameterItem, which record the
 * CommandClass and paramID. Group, Index and ValueSaveMode then look up the native item and its
 * index through GetNativeCommand and Module1 calls on every access. Name, Description, Enabled and
 * IsOptional are held only in this wrapper.
 */
using System;
using System.ServiceModel;
using System.ServiceProcess;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;
using ObleTia.WelnoRex.Command;
using ObleTia.WelnoRex.VstaIntegration;
using System.Windows.Forms;
using CommandBase = DJ2Command.CommandBase;
using CommandParameterType = DJ2Command.CommandParameterType;

namespace RcLibraryClass {
internal abstract partial class LengthParameterItemBase : LengthParameterItem, IParameterItemClassAdaptor {
    public LengthParameterItemBase() {
    }

    /// <summary>
    /// Read-only and set to Length, which ParameterItemClass matches with the native TypeLength.
    /// </summary>
    public override ParameterItemType ParameterType { get; } = ParameterItemType.Length;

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
            // Module1.aheg writes the mode to the native item first. UpdateCurrentCommandWindow
            // then receives the Module1.zxd index of this parameter, so the window is refreshed
            // after the change is stored.
            Module1.aheg(GetNativeParameterItem(), value);
            CommandBase* nativeCommand = GetNativeCommand();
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
            // The group index comes from Module1.zxd for the stored paramID, so the command must
            // be bound first.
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
        // Module1.zxc looks up the item by paramID only when a native command exists; otherwise
        // null is returned.
        return Module1.zxc(nativeCommand, paramID);
    }

    public virtual void SetCommandParameterItem(CommandClass command, int paramID) {
        this.command = command;
        this.paramID = paramID;
        multipleParamType = CommandParameterType.TypeInvalid;
        paramClassType = IParameterItemClassAdaptor.ParameterItemClassType.Command;
    }

    /// <summary>
    /// Binds the same way as SetCommandParameterItem, but keeps paramType and marks the item as
    /// MultipleParameter.
    /// </summary>
    public virtual void SetMultipleParameterItem(CommandClass command, int paramID, CommandParameterType paramType) {
        this.command = command;
        this.paramID = paramID;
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
