/*
 * Wraps one angle parameter of a command as a managed AngleParameterItem. After construction the
 * item must be bound by SetCommandParameterItem or SetMultipleParameterItem, which store the
 * owning CommandClass and paramID. GetNativeParameterItem and GetParameterIndex then reach the
 * native side through GetNativeCommand and that paramID. Name, Description, Enabled and IsOptional
 * are plain auto-properties kept only in this object.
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
internal abstract partial class AngleParameterItemBase : AngleParameterItem, IParameterItemClassAdaptor {
    public AngleParameterItemBase() {
    }

    /// <summary>
    /// Set once by the initializer and read-only, so every instance reports Angle.
    /// </summary>
    public override ParameterItemType ParameterType { get; } = ParameterItemType.Angle;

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
            // The mode is written to the native item through Module1.aheg first. The index from
            // Module1.zxd is then passed to UpdateCurrentCommandWindow, so the refresh comes after
            // the stored change.
            EnsureObject();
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
            // The index that Module1.zxd returns for paramID picks the group; Index returns the
            // same value.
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
        // With no native command there is no item to find, so null is returned instead of calling
        // Module1.zxc.
        if (nativeCommand == null)
            return null;
        return Module1.zxc(nativeCommand, paramID);
    }

    public virtual void SetCommandParameterItem(CommandClass command, int paramID) {
        this.command = command;
        this.paramID = paramID;
        // Reset to TypeInvalid so that an item rebound this way keeps no type left over from
        // SetMultipleParameterItem.
        multipleParamType = CommandParameterType.TypeInvalid;
        paramClassType = IParameterItemClassAdaptor.ParameterItemClassType.Command;
    }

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
