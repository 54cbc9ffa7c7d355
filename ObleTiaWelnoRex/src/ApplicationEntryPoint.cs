using System;

namespace ObleTia.WelnoRex
{
    /// <summary>
    /// Base class of an add-in's entry class; the add-in manager creates it, hands it the
    /// application in <see cref="RemoteObject"/> and then calls the <see cref="IEntryPoint"/> methods.
    /// </summary>
    public abstract class ApplicationEntryPoint : IEntryPoint
    {
        /// <summary>
        /// Gets or sets the application that loaded the add-in.
        /// </summary>
        public Application RemoteObject { get; set; }

        public virtual void FinishInitialization()
        {
        }

        public virtual void Initialize(IServiceProvider serviceProvider)
        {
        }

        public virtual void InitializeDataBindings()
        {
        }

        public virtual void OnShutdown()
        {
        }
    }
}
