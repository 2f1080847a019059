// Stand-in for NodeCanvas's Blackboard: a component holding named variables for behaviour graphs.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace NodeCanvas.Framework
{
    public class Blackboard : MonoBehaviour
    {
        // Public so Instantiate copies the variables with the component.
        public Dictionary<string, object> variables = new Dictionary<string, object>();

        // A missing variable, or one that cannot become T, gives default(T); numbers convert
        // (an int stored can be read as a float).
        public T GetValue<T>(string varName)
        {
            object value;
            if (varName == null || !variables.TryGetValue(varName, out value) || value == null)
            {
                return default(T);
            }
            if (value is T)
            {
                return (T)value;
            }
            if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(typeof(T)))
            {
                try
                {
                    return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
                }
                catch (Exception e) when (e is InvalidCastException || e is FormatException || e is OverflowException)
                {
                    return default(T);
                }
            }
            return default(T);
        }

        // For hosts: adds the variable or replaces its value.
        public void SetValue(string varName, object value)
        {
            variables[varName] = value;
        }
    }
}
