/*
 * Tests the host library's command layer on top of the engine stub. Commands are made through a
 * CommandManagerClass and parameter groups are added by type. The tests read results back through
 * the library's classes and, using NativeObject.Of, through the stub's NativeCommand records. The
 * Kinds table pairs each library parameter type with the class its item is expected to have. That
 * table drives both the per-type test and the converter round trip.
 */
using System;
using DJ2Command;
using DJ2World;
using ObleTia.WelnoRex.Command;
using RcLibraryClass;
using Xunit;

namespace Tests
{
    public unsafe class CommandTests
    {
        /// <summary>
        /// Twelve pairs; the count of 12 asserted below and the out-of-range index 12 both follow
        /// from the length of this table.
        /// </summary>
        static readonly (ParameterItemType type, Type kind)[] Kinds =
        {
            (ParameterItemType.Point, typeof(PointParameterItem)),
            (ParameterItemType.PointList, typeof(PointListParameterItem)),
            (ParameterItemType.Length, typeof(LengthParameterItem)),
            (ParameterItemType.Angle, typeof(AngleParameterItem)),
            (ParameterItemType.Double, typeof(DoubleParameterItem)),
            (ParameterItemType.Integer, typeof(IntegerParameterItem)),
            (ParameterItemType.Scale, typeof(ScaleParameterItem)),
            (ParameterItemType.Text, typeof(TextParameterItem)),
            (ParameterItemType.List, typeof(ListParameterItem)),
            (ParameterItemType.Shape, typeof(ShapeParameterItem)),
            (ParameterItemType.ShapeGroup, typeof(ShapeGroupParameterItem)),
            (ParameterItemType.Multiple, typeof(MultipleParameterItem)),
        };

        [Fact]
        public void AddingACommandAndRefusingARepeatedUniqueName()
        {
            var commands = new CommandManagerClass().Commands;
            Assert.NotNull(commands.Add("sample.draw", "Draw"));
            // A repeated display name is accepted; only a repeated unique name is expected to
            // throw.
            Assert.NotNull(commands.Add("sample.erase", "Draw"));
            Assert.Throws<ArgumentException>(() => commands.Add("sample.draw", "Again"));
        }

        [Fact]
        public void EveryParameterTypeReadsBackAsItsKind()
        {
            var command = new CommandManagerClass().Commands.Add("sample.all", "All");
            var groups = command.ParameterGroups;
            foreach (var (type, kind) in Kinds)
            {
                // Each Add appends one group, so right after it the new item's Index is Count − 1.
                var group = groups.Add(type);
                var item = group.ParameterItem;
                Assert.IsAssignableFrom(kind, item);
                Assert.Equal(type, item.ParameterType);
                Assert.Equal(groups.Count - 1, item.Index);
                // The stub's AddParameterItem numbers each item 100 plus the item count before the
                // add, so the first item gets 100 and the twelfth gets 111.
                Assert.Equal(100 + item.Index, item.ID);
                Assert.Same(group, item.Group);
                // The indexer is expected to return the same group object that Add returned.
                Assert.Same(groups[item.Index], item.Group);
                Assert.Same(command, item.Command);
            }
            Assert.Equal(12, groups.Count);
            Assert.Throws<ArgumentOutOfRangeException>(() => groups[12]);
        }

        [Fact]
        public void ValueSaveModeReachesTheNativeItemAndRefreshesItsRow()
        {
            // The cast to CommandClass gives access to GetNativeCommand, whose pointer
            // NativeObject.Of maps back to the stub's NativeCommand.
            var command = (CommandClass)new CommandManagerClass().Commands.Add("sample.save", "Save");
            command.ParameterGroups.Add(ParameterItemType.Point);
            var length = command.ParameterGroups.Add(ParameterItemType.Length).ParameterItem;
            // The Length item is the second group, at index 1, after the Point group.
            length.ValueSaveMode = ParameterValueSaveMode.Always;

            var native = NativeObject.Of<NativeCommand>(command.GetNativeCommand());
            Assert.Equal(ParameterValueSaveMode.Always, native.Items[1].SaveMode);
            // The stub's UpdateCommandWindow records every index it gets, so the single entry 1
            // means exactly one row refresh, for the changed Length item.
            Assert.Equal(new[] { 1 }, native.WindowUpdates);
        }

        [Fact]
        public void FactoryNullAndErrorCases()
        {
            var command = (CommandClass)new CommandManagerClass().Commands.Add("sample.factory", "Factory");
            // A null command, a negative index and the Nothing type each lead to a different
            // result: ArgumentNullException, ArgumentException and a null item.
            Assert.Throws<ArgumentNullException>(() => ParameterItemClass.CreateParameterItem(ParameterItemType.Point, null, 0));
            Assert.Throws<ArgumentException>(() => ParameterItemClass.CreateParameterItem(ParameterItemType.Point, command, -1));
            Assert.Null(ParameterItemClass.CreateParameterItem(ParameterItemType.Nothing, command, 0));
            Assert.NotNull(ParameterItemClass.CreateParameterItem(ParameterItemType.Point, command, 0));
        }

        [Fact]
        public void ConvertersMapEveryTypeBothWays()
        {
            foreach (var (type, _) in Kinds)
            {
                // Each library type is expected to map to a valid native type and then back to
                // itself.
                var native = ParameterItemClass.ConvertParameterItemType(type);
                Assert.NotEqual(CommandParameterType.TypeInvalid, native);
                Assert.Equal(type, ParameterItemClass.ConvertParameterItemType(native));
            }
            // An undefined native value such as 99 and TypeInvalid both map to Nothing, and
            // Nothing maps to TypeInvalid.
            Assert.Equal(ParameterItemType.Nothing, ParameterItemClass.ConvertParameterItemType((CommandParameterType)99));
            Assert.Equal(ParameterItemType.Nothing, ParameterItemClass.ConvertParameterItemType(CommandParameterType.TypeInvalid));
            Assert.Equal(CommandParameterType.TypeInvalid, ParameterItemClass.ConvertParameterItemType(ParameterItemType.Nothing));
        }
    }
}
