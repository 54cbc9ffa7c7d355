/*
 * Partly implements a shape command parameter item that is bound to a native parameter by its
 * owning command and a parameter ID. A Set method must run first to store that binding and its
 * kind. After that, members check validity with EnsureObject and resolve the native item or its
 * index from the binding on demand.
 */
using System;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Command;

namespace RcLibraryClass
{
    abstract partial class ShapeParameterItemBase : ObleTia.WelnoRex.Command.ShapeParameterItem, IParameterItemClassAdaptor
    {
        /// <summary>
        /// Selects how GetNativeParameterItem finds the native item; it keeps its default value
        /// until a Set method runs.
        /// </summary>
        protected IParameterItemClassAdaptor.ParameterItemClassType paramClassType;
        protected CommandClass command;
        protected int paramID;
        /// <summary>
        /// Stays TypeInvalid after SetCommandParameterItem; only SetMultipleParameterItem stores a real
        /// type here.
        /// </summary>
        protected DJ2Command.CommandParameterType multipleParamType;

        #region IParameterItem implementation part

        unsafe public virtual DJ2Command.ParameterItemBase* GetNativeParameterItem()
        {
            DJ2Command.CommandBase* nativeCommand = GetNativeCommand();
            if (nativeCommand == null) return null;
            // Only the Command kind has a case, so a MultipleParameter binding falls through to
            // null.
            switch (paramClassType)
            {
                case IParameterItemClassAdaptor.ParameterItemClassType.Command:
                    return Module1.zxc(nativeCommand, paramID);
            }
            return null;
        }

        public override int ID
        {
            get { EnsureObject(); return paramID; }
        }
        public override ObleTia.WelnoRex.Command.ParameterItemType ParameterType
        {
            // Fixed at Shape for every instance; the property has no setter.
            get;
        } = ObleTia.WelnoRex.Command.ParameterItemType.Shape;
        public override string Name
        {
            // Name, Description, Enabled and IsOptional are plain stored values here; setting them
            // never touches the native parameter.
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

        public virtual void SetCommandParameterItem(CommandClass command, int paramID)
        {
            this.command = command;
            this.paramID = paramID;
            // Resets the multiple-parameter type, so rebinding an item that was part of a multiple
            // parameter does not keep the old type.
            this.multipleParamType = DJ2Command.CommandParameterType.TypeInvalid;
            paramClassType = IParameterItemClassAdaptor.ParameterItemClassType.Command;
        }
        public virtual void SetMultipleParameterItem(CommandClass command, int paramID, DJ2Command.CommandParameterType paramType)
        {
            this.command = command;
            this.paramID = paramID;
            this.multipleParamType = paramType;
            paramClassType = IParameterItemClassAdaptor.ParameterItemClassType.MultipleParameter;
        }

        unsafe public override ParameterValueSaveMode ValueSaveMode
        {
            set
            {
                EnsureObject();
                // The save mode is written to the native item first, then the command window is
                // refreshed for this parameter's current index.
                Module1.aheg(GetNativeParameterItem(), value);
                DJ2Command.CommandBase* nativeCommand = GetNativeCommand();
                command.UpdateCurrentCommandWindow(Module1.zxd(nativeCommand, paramID));
            }
        }

        public override ObleTia.WelnoRex.Command.Command Command
        {
            get { EnsureObject(); return command; }
        }

        public override CommandParameterGroup Group
        {
            // The group is picked from the command's parameter groups at this item's current
            // index, which is looked up each time.
            get { EnsureObject(); return command.ParameterGroups[GetParameterIndex()]; }
        }

        public override int Index
        {
            get { EnsureObject(); return GetParameterIndex(); }
        }

        unsafe public virtual int GetParameterIndex()
        {
            return Module1.zxd(GetNativeCommand(), paramID);
        }

        #endregion
    }
}
