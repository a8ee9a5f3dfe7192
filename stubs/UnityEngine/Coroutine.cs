// Stand-in for UnityEngine.Coroutine (Unity engine): a running coroutine, stepped by the host each frame.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal bool done;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        Coroutine waitingFor;
        int waitFrame;
        double resumeTime;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            stack.Push(routine);
        }

        // True when the coroutine may go on this frame.
        internal bool Ready()
        {
            if (waitingFor != null) return waitingFor.done;
            return Time.frameCount > waitFrame && Host.timeNow >= resumeTime - 1e-6;
        }

        // Runs until the next yield that waits. Nested IEnumerators run inside this one.
        internal void Advance()
        {
            waitingFor = null;
            while (!done)
            {
                if (stack.Count == 0) { done = true; return; }
                IEnumerator top = stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Host.Report(e); done = true; return; }
                if (!more) { stack.Pop(); continue; }
                object y = top.Current;
                if (y is IEnumerator nested) { stack.Push(nested); continue; }
                if (y is Coroutine other) { if (other.done) continue; waitingFor = other; return; }
                waitFrame = Time.frameCount;
                resumeTime = y is WaitForSeconds w ? Host.timeNow + w.seconds : 0;
                return; // null, a finished WWW, or anything else: the next frame
            }
        }
    }
}
