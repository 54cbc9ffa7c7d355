/*
 * Wraps one real-valued command parameter as a managed DoubleParameterItem. The item is unbound
 * until SetCommandParameterItem or SetMultipleParameterItem stores the owning CommandClass and
 * paramID. After that, the native item and its position are found on demand through
 * GetNativeCommand and Module1 calls keyed by paramID. Name, Description, Enabled and IsOptional
 * are simple auto-properties that are not passed to the native side here.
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
internal abstract partial class DoubleParameterItemBase : DoubleParameterItem, IParameterItemClassAdaptor {
    public DoubleParameterItemBase() {
    }

    /// <summary>
    /// Fixed to Double by the initializer; ParameterItemClass maps this kind to the native
    /// TypeRealValue.
    /// </summary>
    public override ParameterItemType ParameterType { get; } = ParameterItemType.Double;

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
            // Stores the mode on the native item through Module1.aheg, then passes the parameter's
            // Module1.zxd index to UpdateCurrentCommandWindow, so the refresh follows the write.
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
            return command.ParameterGroups[GetParameterIndex()];
        }
    }

    public override int Index
    {
        get
        {
            EnsureObject();
            // This is the same value Group uses to pick its entry in command.ParameterGroups.
            return GetParameterIndex();
        }
    }

    public unsafe virtual DJ2Command.ParameterItemBase* GetNativeParameterItem() {
        CommandBase* nativeCommand = GetNativeCommand();
        if (nativeCommand == null)
            return null;
        // Null when GetNativeCommand yields no command; otherwise Module1.zxc resolves the item
        // from the command and paramID.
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
        multipleParamType = paramType;
        paramClassType = IParameterItemClassAdaptor.ParameterItemClassType.MultipleParameter;
    }

    public unsafe virtual int GetParameterIndex() {
        return Module1.zxd(GetNativeCommand(), paramID);
    }

	/// <summary>
	/// Records which binding method ran last: Command or MultipleParameter.
	/// </summary>
	protected IParameterItemClassAdaptor.ParameterItemClassType paramClassType;
	protected CommandClass command;
	protected int paramID;
	/// <summary>
	/// TypeInvalid after SetCommandParameterItem; the caller's type after SetMultipleParameterItem.
	/// </summary>
	protected CommandParameterType multipleParamType;
}

}
