/*
 * Abstract model of a command and its input steps, reached in one direction.
 * CommandManager.Commands gives the collection whose Add makes a Command, the Command's
 * ParameterGroups hold its steps, and each step exposes one ParameterItem. An item points back to
 * its Command, its Group and its Index, so code handed only the item can find the rest. Of the
 * typed item subclasses, only ShapeGroupParameterItem adds a member here, the shapes picked for
 * it.
 */
namespace ObleTia.WelnoRex.Command
{
    public abstract class CommandManager
    {
        public abstract CommandCollection Commands { get; }
    }

    public abstract class CommandCollection
    {
        /// <summary>
        /// In CommandManagerClass.AddCommand, a uniqueName that was already added throws
        /// ArgumentException, while name has no such check.
        /// </summary>
        public abstract Command Add(string uniqueName, string name);
    }

    public abstract class Command
    {
        public abstract CommandParameterGroupCollection ParameterGroups { get; }
    }

    /// <summary>
    /// The steps of a command; each step holds one parameter item.
    /// </summary>
    public abstract class CommandParameterGroupCollection
    {
        /// <summary>
        /// In the library's implementation, an index outside 0 to Count-1 throws
        /// ArgumentOutOfRangeException, and the same group object comes back each time for the same
        /// step.
        /// </summary>
        public abstract CommandParameterGroup this[int index] { get; }

        public abstract int Count { get; }

        public abstract CommandParameterGroup Add(ParameterItemType type);
    }

    public abstract class CommandParameterGroup
    {
        public abstract ParameterItem ParameterItem { get; }
    }

    public abstract class ParameterItem
    {
        public abstract ParameterItemType ParameterType { get; }

        public abstract int ID { get; }

        public abstract string Name { get; set; }

        public abstract string Description { get; set; }

        public abstract bool Enabled { get; set; }

        public abstract bool IsEmpty { get; }

        public abstract bool IsOptional { get; set; }

        /// <summary>
        /// Write-only: the mode can be set but not read back.
        /// </summary>
        public abstract ParameterValueSaveMode ValueSaveMode { set; }

        public abstract Command Command { get; }

        public abstract CommandParameterGroup Group { get; }

        public abstract int Index { get; }
    }

    public abstract class PointParameterItem : ParameterItem
    {
    }

    public abstract class PointListParameterItem : ParameterItem
    {
    }

    public abstract class LengthParameterItem : ParameterItem
    {
    }

    public abstract class AngleParameterItem : ParameterItem
    {
    }

    public abstract class DoubleParameterItem : ParameterItem
    {
    }

    public abstract class IntegerParameterItem : ParameterItem
    {
    }

    public abstract class ScaleParameterItem : ParameterItem
    {
    }

    public abstract class TextParameterItem : ParameterItem
    {
    }

    public abstract class ListParameterItem : ParameterItem
    {
    }

    public abstract class ShapeParameterItem : ParameterItem
    {
    }

    public abstract class ShapeGroupParameterItem : ParameterItem
    {
        public abstract SelectedShapeCollection SelectedShapes { get; }
    }

    public abstract class MultipleParameterItem : ParameterItem
    {
    }
}
