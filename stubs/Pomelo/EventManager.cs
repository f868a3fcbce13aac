// Stand-in for the Pomelo .NET client's EventManager (request callbacks by id, push/event handlers by name).
using System;
using System.Collections.Generic;
using SimpleJson;

namespace Pomelo.DotNetClient
{
    public class EventManager
    {
        // Filled on the main thread, read on the socket thread: every access holds the lock.
        private Dictionary<uint, Action<JsonObject>> callBackMap = new Dictionary<uint, Action<JsonObject>>();
        private Dictionary<string, List<Action<JsonObject>>> eventMap = new Dictionary<string, List<Action<JsonObject>>>();

        public void AddCallBack(uint id, Action<JsonObject> callback)
        {
            if (callback == null)
                return;
            lock (this)
            {
                callBackMap[id] = callback;
            }
        }

        public void InvokeCallBack(uint id, JsonObject data)
        {
            Action<JsonObject> callback;
            lock (this)
            {
                if (!callBackMap.TryGetValue(id, out callback))
                    return;
                callBackMap.Remove(id);
            }
            callback(data);
        }

        public void AddOnEvent(string eventName, Action<JsonObject> callback)
        {
            lock (this)
            {
                List<Action<JsonObject>> list;
                if (!eventMap.TryGetValue(eventName, out list))
                {
                    list = new List<Action<JsonObject>>();
                    eventMap[eventName] = list;
                }
                list.Add(callback);
            }
        }

        public void InvokeOnEvent(string route, JsonObject msg)
        {
            List<Action<JsonObject>> list;
            lock (this)
            {
                if (!eventMap.TryGetValue(route, out list))
                    return;
                list = new List<Action<JsonObject>>(list);
            }
            foreach (Action<JsonObject> callback in list)
            {
                callback(msg);
            }
        }

        public void RemoveOnEvent(string eventName)
        {
            lock (this)
            {
                eventMap.Remove(eventName);
            }
        }
    }
}
