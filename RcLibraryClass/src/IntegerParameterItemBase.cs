/*
 * Wraps one integer command parameter as a managed IntegerParameterItem. SetCommandParameterItem
 * or SetMultipleParameterItem must bind it to a CommandClass and paramID before Command, Group or
 * ValueSaveMode is used. The native item and its index are then resolved on each call from
 * GetNativeCommand and paramID. Name, Description, Enabled and IsOptional stay in this object
 * only.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceProcess;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;
using ObleTia.WelnoRex.Command;
using ObleTia.WelnoRex.VstaIntegration;
using System.Windows.Forms;
using CommandBase = DJ2Command.CommandBase;
using CommandParameterType = DJ2Command.CommandParameterType;

namespace RcLibraryClass {
	internal abstract partial class IntegerParameterItemBase : IntegerParameterItem, IParameterItemClassAdaptor
{
	public IntegerParameterItemBase()
	{
	}

	public override ParameterItemType ParameterType
	{
		// Fixed to Integer; ConvertParameterItemType pairs this kind with the native
		// TypeIntegerValue.
		get;
	} = ParameterItemType.Integer;

	public override int ID
	{
		get
		{
			EnsureObject();
			return paramID;
		}
	}

	public override string Name
	{
		get;
		set;
	}

	public override string Description
	{
		get;
		set;
	}

	public override bool Enabled
	{
		get;
		set;
	}

	public override bool IsEmpty
	{
		get;
	}

	public override bool IsOptional
	{
		get;
		set;
	}

	public override unsafe ParameterValueSaveMode ValueSaveMode
	{
		set
		{
			EnsureObject();
			// The mode reaches the native item through Module1.aheg before
			// UpdateCurrentCommandWindow receives the Module1.zxd index, so the refresh follows
			// the change.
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

	public unsafe virtual DJ2Command.ParameterItemBase* GetNativeParameterItem()
	{
		CommandBase* nativeCommand = GetNativeCommand();
		if (nativeCommand == null)
		{
			return null;
		}
		// paramID identifies the item within the native command; if there is no command, null is
		// returned.
		return Module1.zxc(nativeCommand, paramID);
	}

	public virtual void SetCommandParameterItem(CommandClass command, int paramID)
	{
		this.command = command;
		this.paramID = paramID;
		multipleParamType = CommandParameterType.TypeInvalid;
		// Marks a direct command binding and clears the multiple type to TypeInvalid.
		paramClassType = IParameterItemClassAdaptor.ParameterItemClassType.Command;
	}

	public virtual void SetMultipleParameterItem(CommandClass command, int paramID, CommandParameterType paramType)
	{
		this.command = command;
		this.paramID = paramID;
		multipleParamType = paramType;
		paramClassType = IParameterItemClassAdaptor.ParameterItemClassType.MultipleParameter;
	}

	public override CommandParameterGroup Group
	{
		get
		{
			EnsureObject();
			// Requires a bound command; the Module1.zxd index picks the group.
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

	public unsafe virtual int GetParameterIndex()
	{
		return Module1.zxd(GetNativeCommand(), paramID);
	}

	protected IParameterItemClassAdaptor.ParameterItemClassType paramClassType;

	protected CommandClass command;

	protected int paramID;

	protected CommandParameterType multipleParamType;
}
}
