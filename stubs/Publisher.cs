// Stand-in for Unity's Java bridge (AndroidJavaClass, AndroidJavaObject) and the publisher's Android SDK
// behind it: the current activity answers each switch from publisher.json. Its payment answers unpaid;
// only a test's own call may set Paid. The publisher's own screens are not rebuilt: those calls print.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public class AndroidJavaClass
    {
        public AndroidJavaClass(string className) { }

        public T GetStatic<T>(string fieldName) where T : AndroidJavaObject, new()
        {
            return new T();
        }
    }

    public class AndroidJavaObject
    {
        // The publisher's switches; a test may change one.
        public static Dictionary<string, float> Switches;
        public static bool Paid;
        private static readonly System.Random sRandom = new System.Random();
        private static long sOrderCount;

        static AndroidJavaObject()
        {
            Reset();
        }

        public static void Reset()
        {
            Switches = JsonSerializer.Deserialize<Dictionary<string, float>>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "stubs", "publisher.json")));
            Paid = false;
        }

        public T Call<T>(string methodName, params object[] args)
        {
            return (T)Convert.ChangeType(Switches[methodName], typeof(T));
        }

        public void Call(string methodName, params object[] args)
        {
            if (methodName == "QuitGame")
                Application.Quit();
            else if (methodName == "Pay")
            {
                // Answers at once, as the SDK's UnitySendMessage does: "<orderId>@<tradeId>".
                string tradeId = "00000000000000000000";
                if (Paid)
                    for (tradeId = ""; tradeId.Length < 20; )
                        tradeId += sRandom.Next(1, 10);
                Debug.Log("SDK: pay " + args[0] + (Paid ? " paid" : " unpaid"));
                GameObject.Find((string)args[1]).SendMessage((string)args[2], ++sOrderCount + "@" + tradeId);
            }
            else
                Debug.Log("SDK: " + methodName);
        }
    }
}
