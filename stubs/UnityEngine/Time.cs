// Stand-in for the Unity engine (not the engine): the clock and the frame loop. Step is the
// stand-in's own call by which the host runs a frame.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        private sealed class Scheduled
        {
            public MonoBehaviour Behaviour;
            public string Method;
            public float Due;
            public float Repeat;
        }

        private static readonly List<MonoBehaviour> live = new List<MonoBehaviour>();
        private static readonly List<Scheduled> scheduled = new List<Scheduled>();

        public static float time { get; private set; }

        /// <summary>Runs one frame: advances the clock, calls Update on live behaviours, then runs due Invoke calls.</summary>
        public static void Step(float seconds)
        {
            time += seconds;
            foreach (MonoBehaviour behaviour in live.ToList()) behaviour.Call("Update");

            Scheduled due;
            while ((due = scheduled.Where(s => s.Due <= time).OrderBy(s => s.Due).FirstOrDefault()) != null)
            {
                if (due.Repeat > 0f) due.Due += due.Repeat;
                else scheduled.Remove(due);
                due.Behaviour.Call(due.Method);
            }
        }

        internal static void Track(MonoBehaviour behaviour) => live.Add(behaviour);

        internal static void Forget(MonoBehaviour behaviour)
        {
            live.Remove(behaviour);
            scheduled.RemoveAll(s => s.Behaviour == behaviour);
        }

        internal static void Schedule(MonoBehaviour behaviour, string method, float delay, float repeat) =>
            scheduled.Add(new Scheduled { Behaviour = behaviour, Method = method, Due = time + delay, Repeat = repeat });

        internal static void Cancel(MonoBehaviour behaviour, string method) =>
            scheduled.RemoveAll(s => s.Behaviour == behaviour && s.Method == method);
    }
}
