// Stand-ins for services and the device: Unity Ads (no ad is ready unless a test's own call readies one
// and picks the result Show reports), Unity Analytics (events written to the console), and the Android
// device reached through AndroidJavaClass/AndroidJavaObject (a device on which no other app is installed).
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        internal static ShowResult? ready_result;

        /// <summary>Test side only: readies one ad, whose Show reports the given result.</summary>
        public static void Ready_For_Test(ShowResult result) { ready_result = result; }

        public static bool IsReady(string placementId) { return ready_result.HasValue; }

        public static void Show(string placementId, ShowOptions showOptions)
        {
            ShowResult result = ready_result ?? ShowResult.Failed;
            ready_result = null;
            showOptions?.resultCallback?.Invoke(result);
        }
    }
}

namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        public static void CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            var parts = new List<string>();
            if (eventData != null) foreach (KeyValuePair<string, object> p in eventData) parts.Add(p.Key + "=" + p.Value);
            Console.WriteLine("Analytics: " + customEventName + " " + string.Join(", ", parts));
        }
    }
}

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        internal readonly string class_name;
        internal AndroidJavaObject(string className) { class_name = className; }

        public T GetStatic<T>(string fieldName)
        {
            return (T)(object)(fieldName == "currentActivity" ? new AndroidJavaObject("android.app.Activity") : null);
        }

        public T Call<T>(string methodName, params object[] args)
        {
            if (methodName == "getPackageManager") return (T)(object)new AndroidJavaObject("android.content.pm.PackageManager");
            return default(T); // getLaunchIntentForPackage: no other app is installed
        }

        public void Call(string methodName, params object[] args)
        {
            if (methodName == "startActivity" && (args == null || args.Length == 0 || args[0] == null))
                throw new Exception("java.lang.NullPointerException: startActivity with a null Intent");
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
