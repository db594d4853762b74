// Stands in for the Unity engine: a script on a GameObject. The engine calls its Start, Update,
// FixedUpdate and trigger messages by name, and runs its Invokes and coroutines when they are due.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
        internal bool started;
        internal List<(float due, string method)> invokes = new List<(float, string)>();
        internal List<(IEnumerator routine, float due, int frame)> routines = new List<(IEnumerator, float, int)>();

        /// <summary>
        /// Calls the method of that name, private or public, once delay seconds of scaled time
        /// have passed.
        /// </summary>
        public void Invoke(string methodName, float time)
        {
            invokes.Add((Time.time + time, methodName));
        }

        /// <summary>
        /// Runs the coroutine at once up to its first yield; WaitForSeconds waits that many seconds
        /// of scaled time, anything else one frame.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Step(routine);
        }

        internal void Step(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                float wait = routine.Current is WaitForSeconds w ? w.seconds : 0f;
                routines.Add((routine, Time.time + wait, Engine.frame + 1));
            }
        }

        /// <summary>
        /// Runs the Invokes and coroutines that are due by now.
        /// </summary>
        internal void RunDue()
        {
            foreach (var call in invokes.ToArray())
            {
                if (alive && call.due <= Time.time)
                {
                    invokes.Remove(call);
                    Engine.Send(this, call.method);
                }
            }
            foreach (var waiting in routines.ToArray())
            {
                if (alive && waiting.due <= Time.time && waiting.frame <= Engine.frame)
                {
                    routines.Remove(waiting);
                    Step(waiting.routine);
                }
            }
        }

        internal override void OnCloned()
        {
            started = false;
            invokes = new List<(float, string)>();
            routines = new List<(IEnumerator, float, int)>();
        }
    }
}
