// Stand-in for the part of the Unity engine that runs scripts: the scene, one frame step (Start,
// Update, coroutines, the end-of-frame removal of destroyed objects) and the delivery of collision
// and trigger messages. There is no physics: the caller says who touches whom. A script's
// exception is printed and the frame goes on, as the engine logs it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public float wait;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();

        // Empties the scene, for a new one.
        public static void Reset()
        {
            objects.Clear();
            routines.Clear();
        }

        // Keeps the object and its children out of the running scene: not found, not updated.
        public static void Prefab(GameObject prefab)
        {
            prefab.asset = true;
            foreach (Transform child in prefab.transform.children) Prefab(child.gameObject);
        }

        // Makes the view this peer's copy of another peer's object: isMine is false.
        public static void Proxy(NetworkView view) => view.remote = true;

        internal static IEnumerable<GameObject> Scene() => objects.Where(o => !o.asset && o.activeInHierarchy);

        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            RemoveDestroyed();
            List<Routine> waiting = routines.ToList();
            List<MonoBehaviour> scripts = Scene().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour script in scripts.Where(s => !s.started))
            {
                if (!Runs(script)) continue;
                script.started = true;
                Send(script, "Start");
            }
            foreach (MonoBehaviour script in scripts)
                if (Runs(script)) Send(script, "Update");
            foreach (Routine routine in waiting)
            {
                routine.wait -= deltaTime;
                if (routine.wait <= 0) Step(routine);
            }
            RemoveDestroyed();
        }

        // OnCollisionEnter to the scripts of both bodies.
        public static void Touch(GameObject a, GameObject b)
        {
            Deliver(a, "OnCollisionEnter", new Collision(b));
            Deliver(b, "OnCollisionEnter", new Collision(a));
        }

        // OnTriggerStay with the other's collider to the trigger's scripts.
        public static void Stay(GameObject trigger, GameObject other)
        {
            Deliver(trigger, "OnTriggerStay", other.GetComponent<Collider>());
        }

        static bool Runs(MonoBehaviour script) => script.enabled && script.gameObject.activeInHierarchy && !script.gameObject.destroyed;

        static void Deliver(GameObject target, string message, object argument)
        {
            foreach (MonoBehaviour script in target.components.OfType<MonoBehaviour>().ToList()) Send(script, message, argument);
        }

        // A message that returns IEnumerator runs as a coroutine.
        static void Send(MonoBehaviour script, string message, params object[] arguments)
        {
            MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null) return;
            try
            {
                if (method.Invoke(script, arguments) is IEnumerator body)
                {
                    var routine = new Routine { owner = script, body = body };
                    routines.Add(routine);
                    Step(routine);
                }
            }
            catch (TargetInvocationException e)
            {
                Log(script, e.InnerException);
            }
        }

        static void Step(Routine routine)
        {
            try
            {
                if (routine.body.MoveNext()) routine.wait = (routine.body.Current as WaitForSeconds)?.seconds ?? 0;
                else routines.Remove(routine);
            }
            catch (Exception e)
            {
                routines.Remove(routine);
                Log(routine.owner, e);
            }
        }

        static void Log(MonoBehaviour script, Exception e)
        {
            Console.Error.WriteLine($"{script.GetType().Name} on {script.name}: {e.GetType().Name}: {e.Message}");
        }

        static void RemoveDestroyed()
        {
            objects.RemoveAll(o => o.destroyed);
            routines.RemoveAll(r => r.owner.gameObject.destroyed);
        }
    }
}
