// Stand-in for the server program's utility library: value checks, logging through
// System.Diagnostics.Trace, entity filters and the code generation attribute.
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace TrackIt.Utility.Common
{
    /// <summary>Checks on values.</summary>
    public static class ValueUtility
    {
        public static bool IsEmptyOrNullString(string value)
        {
            return string.IsNullOrEmpty(value);
        }

        public static bool IsNotEmptyOrNullString(string value)
        {
            return !string.IsNullOrEmpty(value);
        }
    }
}

namespace TrackIt.Utility.Common.Logging
{
    /// <summary>A named logging category.</summary>
    public class LoggingCategory
    {
        private readonly string _name;

        public LoggingCategory(string name)
        {
            _name = name;
        }

        public override string ToString()
        {
            return _name;
        }

        public static implicit operator string(LoggingCategory category)
        {
            return category == null ? null : category._name;
        }
    }

    /// <summary>Writes every log line through System.Diagnostics.Trace.</summary>
    public static class Log
    {
        public static bool IsDebugLoggingEnabled { get; set; }

        public static void Debug(string format, params object[] args)
        {
            Trace.WriteLine(string.Format(format, args), "Debug");
        }

        public static void Warn(string category, string message)
        {
            Trace.WriteLine(message, "Warn " + category);
        }

        public static void Error(string category, Exception exception)
        {
            Trace.WriteLine(exception.ToString(), "Error " + category);
        }

        public static Stopwatch TraceIn(string category)
        {
            Trace.WriteLine("In", category);
            return Stopwatch.StartNew();
        }

        public static void TraceOut(string category, Stopwatch stopwatch)
        {
            stopwatch.Stop();
            Trace.WriteLine("Out after " + stopwatch.ElapsedMilliseconds + " ms", category);
        }
    }
}

namespace TrackIt.Utility.Filter
{
    /// <summary>One property that an entity must hold with the given value.</summary>
    public class FilterParameter
    {
        public FilterParameter(string propertyName, object value)
        {
            PropertyName = propertyName;
            Value = value;
        }

        public string PropertyName { get; private set; }

        public object Value { get; private set; }
    }

    /// <summary>Filter parameters that an entity must all match.</summary>
    public class FilterParameterCollection : List<FilterParameter>
    {
        /// <summary>True when each named property of the entity equals its value.</summary>
        public bool Matches(object entity)
        {
            foreach (FilterParameter parameter in this)
            {
                if (!Equals(entity.GetType().GetProperty(parameter.PropertyName).GetValue(entity), parameter.Value))
                {
                    return false;
                }
            }

            return true;
        }
    }
}

namespace TrackIt.Utility.CodeGeneration
{
    public enum ComponentMethodType
    {
        Visible
    }

    /// <summary>Marks a method of a component's API.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class ComponentMethodTypeAttribute : Attribute
    {
        public ComponentMethodTypeAttribute(ComponentMethodType methodType)
        {
            MethodType = methodType;
        }

        public ComponentMethodType MethodType { get; private set; }
    }
}
