// Stand-in for the server program's component framework: the component contract and attributes,
// instance information, error codes and the base exception.
using System;
using System.Runtime.Serialization;

namespace TrackIt.Framework.Component
{
    /// <summary>The lifecycle that the component server drives.</summary>
    public interface IComponent : IDisposable
    {
        void OnDispose();

        void OnInit(object initData);

        void OnReinit(object initData);

        void OnRegister();

        void OnRelease();

        InstanceInformation GetInstanceInformation();
    }

    /// <summary>Describes one running instance of a component.</summary>
    public class InstanceInformation
    {
        public InstanceInformation(string componentName, string machineName, int processId)
        {
            ComponentName = componentName;
            MachineName = machineName;
            ProcessId = processId;
        }

        public string ComponentName { get; private set; }

        public string MachineName { get; private set; }

        public int ProcessId { get; private set; }
    }

    public enum ComponentInstanceType
    {
        Intercepting,
        Wrapped
    }

    public enum ComponentType
    {
        Component
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ComponentTypeAttribute : Attribute
    {
        public ComponentTypeAttribute(ComponentType componentType)
        {
            ComponentType = componentType;
        }

        public ComponentType ComponentType { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ComponentNameAttribute : Attribute
    {
        public ComponentNameAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}

namespace TrackIt.Framework.ErrorHandling
{
    /// <summary>A named error with its message text.</summary>
    public class ErrorCode
    {
        public static readonly ErrorCode ComponentInitializationError = new ErrorCode("ComponentInitializationError", "The component could not be initialized.");

        public ErrorCode(string name, string text)
        {
            Name = name;
            Text = text;
        }

        public string Name { get; private set; }

        public string Text { get; private set; }
    }

    /// <summary>Base of the server program's exceptions: an error code and a message made from its text.</summary>
    [Serializable]
    public class BaseException : Exception
    {
        public BaseException()
        {
        }

        public BaseException(ErrorCode code, params object[] parameters)
            : base(FormatMessage(code, parameters))
        {
            Code = code;
        }

        public BaseException(Exception wrappedException, ErrorCode code, params object[] parameters)
            : base(FormatMessage(code, parameters), wrappedException)
        {
            Code = code;
        }

        public BaseException(Exception wrappedException)
            : base(wrappedException.Message, wrappedException)
        {
        }

        protected BaseException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public ErrorCode Code { get; private set; }

        private static string FormatMessage(ErrorCode code, object[] parameters)
        {
            return parameters.Length == 0 ? code.Text : code.Text + " " + string.Join(" ", parameters);
        }
    }
}
