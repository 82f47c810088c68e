// Stand-in for the Unity host's own part, not a Unity API: the player loop, one frame a call, and the
// scene loader's setting of serialized fields from the inspector's values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Host
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        private static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static int frame;
        private static double time;

        /// <summary>
        /// Runs one frame of the given length: scene loads, Start where due, Update, coroutines waiting
        /// on null or on an elapsed wait, LateUpdate, then coroutines waiting for the end of the frame.
        /// </summary>
        public static void Step(float deltaTime)
        {
            frame++;
            time += deltaTime;
            Time.deltaTime = deltaTime;
            SceneManager.AdvanceLoads();
            foreach (MonoBehaviour behaviour in Running().Where(b => !b.started))
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
            foreach (MonoBehaviour behaviour in Running())
            {
                Call(behaviour, "Update");
            }
            Resume(false);
            foreach (MonoBehaviour behaviour in Running())
            {
                Call(behaviour, "LateUpdate");
            }
            Resume(true);
        }

        /// <summary>
        /// Sets a serialized field by name, private ones too.
        /// </summary>
        public static void Set(object target, string field, object value) =>
            target.GetType().GetField(field, Members).SetValue(target, value);

        internal static void Call(MonoBehaviour behaviour, string method) =>
            behaviour.GetType().GetMethod(method, Members, null, Type.EmptyTypes, null)?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var coroutine = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(coroutine);
            MoveNext(coroutine);
            return coroutine;
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (Coroutine coroutine in coroutines.Where(c => c.owner == owner))
            {
                coroutine.stopped = true;
            }
        }

        private static List<MonoBehaviour> Running() =>
            SceneManager.ActiveComponents<MonoBehaviour>().Where(b => b.enabled).ToList();

        private static void Resume(bool endOfFrame)
        {
            foreach (Coroutine coroutine in coroutines.ToList())
            {
                if (!coroutine.stopped && coroutine.endOfFrame == endOfFrame && (endOfFrame || (frame > coroutine.frame && time >= coroutine.resumeAt)))
                {
                    MoveNext(coroutine);
                }
            }
            coroutines.RemoveAll(c => c.stopped);
        }

        private static void MoveNext(Coroutine coroutine)
        {
            if (!coroutine.routine.MoveNext())
            {
                coroutine.stopped = true;
                return;
            }
            object wait = coroutine.routine.Current;
            coroutine.frame = frame;
            coroutine.endOfFrame = wait is WaitForEndOfFrame;
            coroutine.resumeAt = time + (wait is WaitForSeconds seconds ? seconds.seconds : wait is WaitForSecondsRealtime realtime ? realtime.seconds : 0);
        }
    }
}
