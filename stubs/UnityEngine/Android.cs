// Stand-in for the game's Android activity and its channel ad and login services, not the real
// ones: it writes each call to standard output and answers what it was told to, deciding nothing.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        internal static readonly Dictionary<string, object> answers = new Dictionary<string, object>();
        static readonly AndroidJavaObject activity = new AndroidJavaObject("activity");

        readonly string className;

        public AndroidJavaObject(string className, params object[] args)
        {
            this.className = className;
        }

        /// <summary>
        /// The stand-in's own: what the activity answers for methodName from now on.
        /// </summary>
        public static void Answer(string methodName, object value)
        {
            answers[methodName] = value;
        }

        /// <summary>
        /// Only UnityPlayer's currentActivity is known here.
        /// </summary>
        public FieldType GetStatic<FieldType>(string fieldName)
        {
            return fieldName == "currentActivity" ? (FieldType)(object)activity : default(FieldType);
        }

        public void Call(string methodName, params object[] args)
        {
            Console.WriteLine(className + ": " + methodName + "(" + string.Join(", ", args) + ")");
        }

        public ReturnType Call<ReturnType>(string methodName, params object[] args)
        {
            Call(methodName, args);
            object answer;
            if (!answers.TryGetValue(methodName, out answer))
            {
                return default(ReturnType);
            }
            return (ReturnType)Convert.ChangeType(answer, typeof(ReturnType), CultureInfo.InvariantCulture);
        }

        public override string ToString()
        {
            return className;
        }

        public void Dispose()
        {
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }
}
