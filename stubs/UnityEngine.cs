// Stand-in for the Unity engine (UnityEngine), which is not rebuilt here: only the members that the
// files under src/ call, each doing the plain thing that its callers need.
using System;
using System.IO;

namespace UnityEngine
{
    public class MonoBehaviour
    {
    }

    // No AttributeUsage, so it may stand on an enum as AdMobManager.cs puts it.
    public class SerializeField : Attribute
    {
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public class TextAsset
    {
        public string text { get; set; }
    }

    public static class Resources
    {
        // The text of the file called name, whatever its extension, in the Resources folder beside
        // the running program, or null when there is none.
        public static TextAsset Load(string name)
        {
            string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
            if (!Directory.Exists(folder))
                return null;

            foreach (string file in Directory.GetFiles(folder, name + ".*"))
            {
                if (Path.GetFileNameWithoutExtension(file) == name)
                    return new TextAsset { text = System.IO.File.ReadAllText(file) };
            }
            return null;
        }
    }

    public enum RuntimePlatform
    {
        LinuxPlayer,
        Android
    }

    public static class Application
    {
        // What a desktop run here reports; a start or a test may set it to play a device.
        public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
    }

    public static class Random
    {
        static System.Random s_random = new System.Random();

        // max is left out.
        public static int Range(int min, int max)
        {
            return s_random.Next(min, max);
        }
    }

    // Calls, by reflection, the C# class in stubs/ whose full name is the Java class name.
    public class AndroidJavaObject : IDisposable
    {
        protected Type m_type;
        protected object m_object;

        internal AndroidJavaObject(Type type, object instance)
        {
            m_type = type;
            m_object = instance;
        }

        public void Call(string methodName, params object[] args)
        {
            invoke<object>(m_object, methodName, args);
        }

        public T Call<T>(string methodName, params object[] args)
        {
            return invoke<T>(m_object, methodName, args);
        }

        protected T invoke<T>(object target, string methodName, object[] args)
        {
            object result = m_type.GetMethod(methodName).Invoke(target, args);
            if (typeof(T) == typeof(AndroidJavaObject) && result != null)
                return (T)(object)new AndroidJavaObject(result.GetType(), result);
            return (T)result;
        }

        public void Dispose()
        {
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className)
            : base(typeof(AndroidJavaClass).Assembly.GetType(className, true), null)
        {
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            return invoke<T>(null, methodName, args);
        }
    }
}
