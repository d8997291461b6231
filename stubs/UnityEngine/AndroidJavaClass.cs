// Stand-in for the Unity engine's AndroidJavaClass: answers the two Java calls the scripts make on a
// device (its API level and its language); any other class or member throws.
using System;
using System.Globalization;

namespace UnityEngine
{
	public class AndroidJavaClass : IDisposable
	{
		/// <summary>Stand-in only: the device's Android API level.</summary>
		public static int apiLevel = 19;

		readonly string className;

		public AndroidJavaClass(string className)
		{
			this.className = className;
		}

		public T GetStatic<T>(string fieldName)
		{
			if (className == "android.os.Build$VERSION" && fieldName == "SDK_INT")
				return (T)(object)apiLevel;
			throw new InvalidOperationException("No Java field " + className + "." + fieldName);
		}

		/// <summary>The device language in Java's form, such as zh_CN.</summary>
		public T CallStatic<T>(string methodName, params object[] args)
		{
			if (className == "com.test.test.DeviceLanguage" && methodName == "getDefaultLanguage")
				return (T)(object)CultureInfo.CurrentUICulture.Name.Replace('-', '_');
			throw new InvalidOperationException("No Java method " + className + "." + methodName);
		}

		public void Dispose()
		{
		}
	}
}
