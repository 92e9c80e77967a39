// Stand-in for the phone's Java bridge (AndroidJavaClass, AndroidJavaObject): it prints each call;
// off the phone the game's share code never reaches it.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        protected string className;

        public AndroidJavaObject(string className, params object[] args)
        {
            this.className = className;
            Console.WriteLine("java: new " + className);
        }

        public void Call(string method, params object[] args)
        {
            Console.WriteLine("java: " + className + "." + method);
        }

        public T Call<T>(string method, params object[] args)
        {
            Call(method, args);
            return default;
        }

        public T GetStatic<T>(string field)
        {
            Console.WriteLine("java: " + className + "." + field);
            return default;
        }

        public T CallStatic<T>(string method, params object[] args)
        {
            return Call<T>(method, args);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
