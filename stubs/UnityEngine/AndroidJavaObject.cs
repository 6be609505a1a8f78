// Stand-in for the Unity engine's bridge to Android Java objects: the class name names a .NET
// class, which is made with the given arguments, and Call reaches its methods by reflection.
using System;
using System.Reflection;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		object instance;

		public AndroidJavaObject(string className, params object[] args)
		{
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type type = assembly.GetType(className);
				if (type != null)
				{
					instance = Activator.CreateInstance(type, args);
					return;
				}
			}
			throw new TypeLoadException("No class " + className);
		}

		public void Call(string methodName, params object[] args)
		{
			Call<object>(methodName, args);
		}

		public T Call<T>(string methodName, params object[] args)
		{
			return (T)instance.GetType().GetMethod(methodName).Invoke(instance, args);
		}
	}
}
