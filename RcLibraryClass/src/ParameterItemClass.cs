/*
 * Builds managed parameter items and translates parameter kinds between the public
 * ParameterItemType and the native CommandParameterType. CreateParameterItem(type) picks the
 * concrete wrapper class for a kind. The overload taking a command checks its arguments, creates
 * the wrapper and binds it through IParameterItemClassAdaptor.SetCommandParameterItem. The two
 * ConvertParameterItemType overloads are inverse switches over the same twelve kinds, and unmapped
 * values fall to Nothing or TypeInvalid.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceProcess;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;
using ObleTia.WelnoRex.Command;
using ObleTia.WelnoRex.VstaIntegration;
using System.Drawing;
using System.Windows.Forms;
using CommandParameterType = DJ2Command.CommandParameterType;

namespace RcLibraryClass
{
    /// <summary>
    /// Serves as the factory for typed items and, through CommandParameterItemBase, as a general
    /// item bound to a command; the factory never returns an instance of this class itself.
    /// </summary>
    internal class ParameterItemClass : CommandParameterItemBase
    {
        public ParameterItemClass()
        {
        }

        public static ParameterItem CreateParameterItem(ParameterItemType type, CommandClass command, int paramID)
        {
            // Argument checks run before any object is created; a paramID of 0 is accepted, and
            // only negative values are rejected with ArgumentException.
            if (command == null)
            {
                throw new ArgumentNullException();
            }
            if (paramID < 0)
            {
                throw new ArgumentException();
            }
            ParameterItem parameterItem = CreateParameterItem(type);
            // Kinds the factory does not handle, such as Nothing, give null here rather than an
            // exception, and no binding is attempted. Otherwise the new item is cast to
            // IParameterItemClassAdaptor, which throws InvalidCastException if the class does not
            // implement it, and is then bound to command and paramID.
            if (parameterItem == null)
            {
                return null;
            }
            ((IParameterItemClassAdaptor)parameterItem).SetCommandParameterItem(command, paramID);
            return parameterItem;
        }

        public static ParameterItem CreateParameterItem(ParameterItemType type)
        {
            // Stays null for any kind without a case, so callers must check the result.
            ParameterItem result = null;
            // Each case builds a fresh, unbound object. For example, Angle yields an
            // AngleParameterItemClass that still needs SetCommandParameterItem or
            // SetMultipleParameterItem before Command or Group can be used.
            switch (type)
            {
                case ParameterItemType.Point:
                    result = new PointParameterItemClass();
                    break;
                case ParameterItemType.PointList:
                    result = new PointListParameterItemClass();
                    break;
                case ParameterItemType.Length:
                    result = new LengthParameterItemClass();
                    break;
                case ParameterItemType.Angle:
                    result = new AngleParameterItemClass();
                    break;
                case ParameterItemType.Double:
                    result = new DoubleParameterItemClass();
                    break;
                case ParameterItemType.Integer:
                    result = new IntegerParameterItemClass();
                    break;
                case ParameterItemType.Scale:
                    result = new ScaleParameterItemClass();
                    break;
                case ParameterItemType.Text:
                    result = new TextParameterItemClass();
                    break;
                case ParameterItemType.List:
                    result = new ListParameterItemClass();
                    break;
                case ParameterItemType.Shape:
                    result = new ShapeParameterItemClass();
                    break;
                case ParameterItemType.ShapeGroup:
                    result = new ShapeGroupParameterItemClass();
                    break;
                case ParameterItemType.Multiple:
                    result = new MultipleParameterItemClass();
                    // Multiple gets its own wrapper here. This factory does not call
                    // SetMultipleParameterItem; it binds only through SetCommandParameterItem.
                    break;
            }
            return result;
        }

        /// <summary>
        /// Converts native kinds to public ones. The names differ for two kinds: TypeIntegerValue
        /// becomes Integer and TypeRealValue becomes Double.
        /// </summary>
        public static ParameterItemType ConvertParameterItemType(CommandParameterType type)
        {
            switch (type)
            {
                // The switch covers the twelve native kinds, each of which has a matching wrapper
                // case in CreateParameterItem.
                case CommandParameterType.TypeList:
                    {
                        return ParameterItemType.List;
                    }
                case CommandParameterType.TypeText:
                    {
                        return ParameterItemType.Text;
                    }
                case CommandParameterType.TypeIntegerValue:
                    {
                        return ParameterItemType.Integer;
                    }
                case CommandParameterType.TypeRealValue:
                    {
                        return ParameterItemType.Double;
                    }
                case CommandParameterType.TypeLength:
                    {
                        return ParameterItemType.Length;
                    }
                case CommandParameterType.TypeAngle:
                    {
                        return ParameterItemType.Angle;
                    }
                case CommandParameterType.TypeScale:
                    {
                        return ParameterItemType.Scale;
                    }
                case CommandParameterType.TypePoint:
                    {
                        return ParameterItemType.Point;
                    }
                case CommandParameterType.TypePointList:
                    {
                        return ParameterItemType.PointList;
                    }
                case CommandParameterType.TypeShape:
                    {
                        return ParameterItemType.Shape;
                    }
                case CommandParameterType.TypeShapeGroup:
                    {
                        return ParameterItemType.ShapeGroup;
                    }
                case CommandParameterType.TypeMultiple:
                    {
                        return ParameterItemType.Multiple;
                    }
                // Any native value without a case, including TypeInvalid, maps to Nothing, and
                // CreateParameterItem then returns null for it.
                default:
                    {
                        return ParameterItemType.Nothing;
                    }
            }
        }

        /// <summary>
        /// Converts public kinds to native ones, the exact inverse of the overload above for the
        /// twelve shared kinds: Double gives TypeRealValue, which converts back to Double.
        /// </summary>
        public static CommandParameterType ConvertParameterItemType(ParameterItemType type)
        {
            switch (type)
            {
                case ParameterItemType.List:
                    {
                        return CommandParameterType.TypeList;
                    }
                case ParameterItemType.Text:
                    {
                        return CommandParameterType.TypeText;
                    }
                case ParameterItemType.Integer:
                    {
                        return CommandParameterType.TypeIntegerValue;
                    }
                case ParameterItemType.Double:
                    {
                        return CommandParameterType.TypeRealValue;
                    }
                case ParameterItemType.Length:
                    {
                        return CommandParameterType.TypeLength;
                    }
                case ParameterItemType.Angle:
                    {
                        return CommandParameterType.TypeAngle;
                    }
                case ParameterItemType.Scale:
                    {
                        return CommandParameterType.TypeScale;
                    }
                case ParameterItemType.Point:
                    {
                        return CommandParameterType.TypePoint;
                    }
                case ParameterItemType.PointList:
                    {
                        return CommandParameterType.TypePointList;
                    }
                case ParameterItemType.Shape:
                    {
                        return CommandParameterType.TypeShape;
                    }
                case ParameterItemType.ShapeGroup:
                    {
                        return CommandParameterType.TypeShapeGroup;
                    }
                case ParameterItemType.Multiple:
                    {
                        return CommandParameterType.TypeMultiple;
                    }
                // Unmapped public types, including Nothing, become TypeInvalid, so a round trip of
                // an unknown value stays invalid.
                default:
                    {
                        return CommandParameterType.TypeInvalid;
                    }
            }
        }
    }
}
