using DJ2Command;

namespace RcLibraryClass
{
    /// <summary>
    /// What the library's shape classes offer each other beyond the API.
    /// </summary>
    internal unsafe interface IShapeClassAdaptor
    {
        /// <summary>
        /// Document shapes stand for a feature of the document; temporary shapes have no table items.
        /// </summary>
        enum ShapeClassType
        {
            Document,
            Temporary,
        }

        Feature2dBase* GetNativeFeature();

        void CopyFromSettings(IShapeSettingsClassAdaptor settings);
    }

    /// <summary>
    /// What the library's settings classes offer each other beyond the API.
    /// </summary>
    internal unsafe interface IShapeSettingsClassAdaptor
    {
        void EnsureObject();

        FeatureSettingBase* GetNativeSetting();

        /// <summary>
        /// Takes the values of the given native setting, which belongs to the given document.
        /// </summary>
        void UpdateNativeSetting(FeatureSettingBase* setting, Draw2dDocument* drawDocument);
    }

    /// <summary>
    /// Binds a parameter item wrapper to its command's native item.
    /// </summary>
    internal interface IParameterItemClassAdaptor
    {
        enum ParameterItemClassType
        {
            Command,
            MultipleParameter,
        }

        void SetCommandParameterItem(CommandClass command, int paramID);

        void SetMultipleParameterItem(CommandClass command, int paramID, CommandParameterType paramType);
    }
}
