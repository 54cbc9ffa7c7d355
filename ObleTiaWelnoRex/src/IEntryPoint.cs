using System;

namespace ObleTia.WelnoRex
{
    /// <summary>
    /// Entry point of an add-in loaded by the application.
    /// </summary>
    public interface IEntryPoint
    {
        /// <summary>
        /// Called after all add-ins have been initialized.
        /// </summary>
        void FinishInitialization();

        /// <summary>
        /// Called when the add-in is loaded.
        /// </summary>
        void Initialize(IServiceProvider serviceProvider);

        /// <summary>
        /// Called to set up data bindings between the application and the add-in.
        /// </summary>
        void InitializeDataBindings();

        /// <summary>
        /// Called when the application shuts down.
        /// </summary>
        void OnShutdown();
    }
}
