using System;
using System.Collections.Generic;

namespace jalriNor.Sniper.Messages
{
    /// <summary>
    /// A switch over one message: a key and its arguments. Each Case names a key and a handler
    /// whose parameters take the arguments in order. The first Case whose key equals the
    /// message's key and whose parameter types accept the arguments runs, and every later Case is
    /// skipped, so an override's Cases win over those its base adds afterwards. Extra arguments
    /// are ignored. A handler that returns a value sets result when the value is a TResult.
    /// </summary>
    public class SwitchMessage<TKey, TResult>
    {
        private readonly TKey key;

        private readonly object[] messages;

        public TResult result;

        private bool handled;

        public SwitchMessage(TKey key, params object[] messages)
        {
            this.key = key;
            this.messages = messages ?? new object[0];
        }

        public SwitchMessage<TKey, TResult> Case(TKey key, Action action)
        {
            if (Match(key, 0))
            {
                handled = true;
                action();
            }
            return this;
        }

        public SwitchMessage<TKey, TResult> Case<T1>(TKey key, Action<T1> action)
        {
            if (Match(key, 1) && Fits<T1>(0))
            {
                handled = true;
                action(Arg<T1>(0));
            }
            return this;
        }

        public SwitchMessage<TKey, TResult> Case<T1, T2>(TKey key, Action<T1, T2> action)
        {
            if (Match(key, 2) && Fits<T1>(0) && Fits<T2>(1))
            {
                handled = true;
                action(Arg<T1>(0), Arg<T2>(1));
            }
            return this;
        }

        /// <summary>
        /// A query without arguments, e.g. GetFirePosition; its return value is the result.
        /// </summary>
        public SwitchMessage<TKey, TResult> Case<TR>(TKey key, Func<TR> func)
        {
            if (Match(key, 0))
            {
                handled = true;
                SetResult(func());
            }
            return this;
        }

        public SwitchMessage<TKey, TResult> Case<T1>(TKey key, Func<T1, TResult> func)
        {
            if (Match(key, 1) && Fits<T1>(0))
            {
                handled = true;
                SetResult(func(Arg<T1>(0)));
            }
            return this;
        }

        public SwitchMessage<TKey, TResult> Case<T1, TR>(TKey key, Func<T1, TR> func)
        {
            if (Match(key, 1) && Fits<T1>(0))
            {
                handled = true;
                SetResult(func(Arg<T1>(0)));
            }
            return this;
        }

        /// <summary>
        /// Whether nothing has handled the message yet, the keys are equal and there are at least
        /// count arguments.
        /// </summary>
        private bool Match(TKey caseKey, int count)
        {
            if (handled || messages.Length < count)
            {
                return false;
            }
            return EqualityComparer<TKey>.Default.Equals(this.key, caseKey);
        }

        /// <summary>
        /// Whether the argument at index can be passed as a T: a T, or null for a reference type.
        /// Checking this before claiming keeps a Case with other parameter types, such as
        /// (Vector3, Vector3) for a trigger that carries a Collider, from taking the message.
        /// </summary>
        private bool Fits<T>(int index)
        {
            object arg = messages[index];
            if (arg == null)
            {
                return !typeof(T).IsValueType || Nullable.GetUnderlyingType(typeof(T)) != null;
            }
            return arg is T;
        }

        private T Arg<T>(int index)
        {
            object arg = messages[index];
            return arg == null ? default(T) : (T)arg;
        }

        private void SetResult<TR>(TR value)
        {
            object boxed = value;
            // A value of another type, e.g. a query answered for a caller that asked for a
            // different result type, leaves the default result.
            result = boxed is TResult ? (TResult)boxed : default(TResult);
        }
    }
}
