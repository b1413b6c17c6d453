// Stand-in for Unity Analytics, not the service: an event is printed with its values.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Cloud.Analytics
{
    public static class UnityAnalytics
    {
        public static void CustomEvent(string eventName, IDictionary<string, object> values)
        {
            Console.WriteLine("analytics " + eventName + " " + string.Join(" ", values.Select(v => v.Key + "=" + v.Value)));
        }
    }
}
