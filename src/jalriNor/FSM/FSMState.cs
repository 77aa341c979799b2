using System;

namespace jalriNor.FSM
{

    /// <summary>
    /// FSM state.
    /// The machine this state belongs to.
    /// The target this state applies to.
    /// The enumerated value of this state.
    /// </summary>
    /// <param name="target">Target.</param>
    /// <param name="enumValue">Enum value.</param>
    /// <param name="machine">Machine.</param>
    public class FSMState<TTarget,TEnum>where TEnum : struct, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Base state whose hooks all do nothing; subclasses override the ones they need.
        /// </summary>
        public FSMMachine<TTarget,TEnum> machine;
        public TTarget target;
        public TEnum enumValue;

        public FSMState(TTarget target, TEnum enumValue,FSMMachine<TTarget,TEnum> machine)
        {
            Init (target,enumValue,machine);
        }

        protected virtual void Init(TTarget target, TEnum enumValue,FSMMachine<TTarget,TEnum> machine )
        {
            if (!typeof(TEnum).IsEnum)
            {
                throw new ArgumentException("TEnum must be an enumerated type");
            }
            this.target = target;
            this.enumValue = enumValue;
            this.machine = machine;
        }

        /// <summary>
        /// Enter the specified previous and message.
        /// </summary>
        /// <param name="previous">Previous.</param>
        /// <param name="messageParams">Message parameters.</param>
        public virtual void Enter(FSMState<TTarget,TEnum> previous,Action<FSMState<TTarget, TEnum>> finishListener=null, params object[] messageParams)
        {

        }

        /// <summary>
        /// Exit the specified next and messageParams.
        /// </summary>
        /// <param name="next">Next.</param>
        /// <param name="messageParams">Message parameters.</param>
        public virtual void Exit(FSMState<TTarget,TEnum> next,Action<FSMState<TTarget, TEnum>> finishListener=null, params object[] messageParams)
        {

        }

        /// <summary>
        /// Pause the update method.
        /// </summary>
        public virtual void Pause()
        {

        }

        /// <summary>
        /// Continue the update method.
        /// </summary>
        public virtual void Continue()
        {

        }

        /// <summary>
        /// A method that can be called every frame.
        /// </summary>
        public virtual void Update()
        {

        }

        /// <summary>
        /// Notify this state.
        /// </summary>
        /// <param name="messageParams">Message parameters.</param>
        public virtual void Notify(params object[] messageParams)
        {

        }
    }
}
