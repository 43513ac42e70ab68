// Stand-in for the EvviRex event library: the distributor that passes object changes from the
// editor to the preview, written from what FXEditor calls.
using System.Collections.Generic;
using EvviRex.Object.DataModel;

namespace EvviRex.Interfaces.Events
{
    public enum ObjectChangeLevel
    {
        Import,
        Simulation
    }

    public delegate void ObjectChanged(ObjectChangeLevel level, ObjectModel obj, object sender, string description);

    /// <summary>A component that raises object changes.</summary>
    public interface ITransmitObjectChanged
    {
        event ObjectChanged ObjectChanged;
    }

    /// <summary>A component that takes the object changes that others raise.</summary>
    public interface IReceiveObjectChanged
    {
        void OnObjectChanged(ObjectChangeLevel level, ObjectModel obj, object sender, string description);
    }

    /// <summary>Passes each change that a registered component raises on to the others.</summary>
    public class EventDistributor
    {
        private readonly List<object> _components = new List<object>();

        public static EventDistributor Instance { get; } = new EventDistributor();

        public void RegisterComponent(object component)
        {
            if (_components.Contains(component))
                return;

            _components.Add(component);
            if (component is ITransmitObjectChanged transmitter)
                transmitter.ObjectChanged += Distribute;
        }

        public void UnRegisterComponent(object component)
        {
            if (!_components.Remove(component))
                return;

            if (component is ITransmitObjectChanged transmitter)
                transmitter.ObjectChanged -= Distribute;
        }

        private void Distribute(ObjectChangeLevel level, ObjectModel obj, object sender, string description)
        {
            foreach (object component in _components.ToArray())
            {
                if (component != sender && component is IReceiveObjectChanged receiver)
                    receiver.OnObjectChanged(level, obj, sender, description);
            }
        }
    }
}

namespace EvviRex.Object.DataModel
{
    public enum UpAxis
    {
        x,
        y,
        z
    }

    /// <summary>An object handed to the preview: its root node and the file it came from.</summary>
    public class ObjectModel
    {
        public ObjectModel(UpAxis upAxis, int id)
        {
            UpAxis = upAxis;
            Id = id;
        }

        public UpAxis UpAxis { get; }
        public int Id { get; }
        public object RootNode { get; set; }
        public string FilePath { get; set; }
    }
}
