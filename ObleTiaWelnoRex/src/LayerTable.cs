/*
 * Abstract layer table that finds layers by ID, tracks the root, current and empty layers, and
 * publishes four layer events.
 */
namespace ObleTia.WelnoRex
{
	public abstract class LayerTable
	{
		public abstract Layer RootLayer { get; }

		public abstract Layer GetLayerByID(int id);

		public abstract Layer CurrentLayer { get; set; }

		public abstract Layer EmptyLayer { get; }

		public event CurrentLayerChangedEventHandler CurrentLayerChanged;

		/// <summary>
		/// A derived class raises each event by calling its protected On method. An override that
		/// skips the base call keeps the event from reaching subscribers.
		/// </summary>
		protected virtual void OnCurrentLayerChanged(CurrentLayerChangedEventArgs e)
		{
			EventHelper.Invoke(CurrentLayerChanged, this, e);
		}

		public event LayerEventHandler LayerAdded;

		protected virtual void OnLayerAdded(LayerEventArgs e)
		{
			EventHelper.Invoke(LayerAdded, this, e);
		}

		public event LayerChangedEventHandler LayerChanged;

		protected virtual void OnLayerChanged(LayerChangedEventArgs e)
		{
			EventHelper.Invoke(LayerChanged, this, e);
		}

		public event LayerDeletingEventHandler LayerDeleting;

		protected virtual void OnLayerDeleting(LayerDeletingEventArgs e)
		{
			EventHelper.Invoke(LayerDeleting, this, e);
		}
	}
}
