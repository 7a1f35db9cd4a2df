// Stand-in for the Unity engine: components, Debug.Log, and a clock that runs Invoke.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class GameObject
{
    internal List<MonoBehaviour> components = new();

    public T AddComponent<T>() where T : MonoBehaviour, new()
    {
        // Unlike Unity, this builds the component with new and calls no Awake or OnEnable; Start
        // runs only through Engine.Load.
        T component = new T();
        component.gameObject = this;
        components.Add(component);
        return component;
    }

    public T GetComponent<T>()
    {
        return components.OfType<T>().FirstOrDefault();
    }
}

public class MonoBehaviour
{
    public GameObject gameObject;

    public void Invoke(string methodName, float time)
    {
        Engine.pending.Enqueue(() => Call(methodName), Engine.time + time);
    }

    internal void Call(string methodName)
    {
        GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
    }
}

public static class Debug
{
    public static void Log(object message)
    {
        Console.WriteLine(message);
    }
}

public static class Engine
{
    public static float time;
    internal static PriorityQueue<Action, float> pending = new();

    public static void Load(GameObject gameObject)
    {
        time = 0;
        pending.Clear();
        foreach (MonoBehaviour component in gameObject.components)
        {
            component.Call("Start");
        }
    }

    public static void Advance(float seconds)
    {
        float end = time + seconds;
        while (pending.TryPeek(out _, out time) && time <= end)
        {
            pending.Dequeue()();
        }
        time = end;
    }
}
