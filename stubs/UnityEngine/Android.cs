// Stand-in for the Android activity of the Unity player (not Android): each call is written and kept,
// and answered as the phone's SDK would, by a message to "Main Camera". Billing answers unpaid.
using System.Collections.Generic;

namespace UnityEngine {
    public class AndroidJavaObject {
        public static List<string> calls = new List<string>();
        static Dictionary<string, string> callbacks = new Dictionary<string, string> {
            { "SDKPay", "GetPayCallback" }, { "check_Budan_Now", "GetBudanCallback" },
            { "show_Inter_Video_Ad", "GetVideoCallback" }, { "show_Cm_Dialog", "GetCmCallback" },
            { "get_Show_Video_Button", "GetValueOfVideoCallback" }, { "get_Show_Cm_Button", "GetValueOfCommentCallback" },
            { "get_NoTest_BL", "GetPercentCallback" }, { "get_Show_Ad_Level", "GetShowAdsLevel" }, { "get_UI_Type", "GetUIType" }
        };
        public static Dictionary<string, string> answers = new Dictionary<string, string> {
            { "SDKPay", "false" }, { "check_Budan_Now", "0" }, { "show_Inter_Video_Ad", "true" }, { "show_Cm_Dialog", "true" },
            { "get_Show_Video_Button", "1" }, { "get_Show_Cm_Button", "1" }, { "get_NoTest_BL", "0" },
            { "get_Show_Ad_Level", "0" }, { "get_UI_Type", "1" }
        };

        /// <summary>
        /// Unlike Unity, which invokes the Java method, this only prints and records the call, then
        /// sends any mapped canned answer to Main Camera.
        /// </summary>
        public void Call(string methodName, params object[] args) {
            string call = methodName + "(" + string.Join(", ", args) + ")";
            System.Console.WriteLine("[Android] " + call);
            calls.Add(call);
            GameObject camera = GameObject.Find("Main Camera");
            if (camera != null && callbacks.TryGetValue(methodName, out string callback))
                camera.SendMessage(callback, answers[methodName]);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject {
        public AndroidJavaClass(string className) { }

        public T GetStatic<T>(string fieldName) where T : AndroidJavaObject, new() => new T();
    }
}
