/*
 * Runs a three-state machine as a timed test inside a Unity behaviour. Start launches the
 * machine's MainLoop as a coroutine and passes a sequence of six target states to ChangeState. It
 * then starts Interrupt, which calls InterruptState with State3 after 2.1 seconds and logs
 * CanChange 15 seconds later. All states share one FSMTestTarget and the FSMTestState coroutines,
 * which log three numbered steps one second apart, so the order of Enter, Exit, Pause and Continue
 * can be read from the log.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using jalriNor.Devs;
using jalriNor.FSM;

public class CrFSMTest : MonoBehaviour
{
    public enum FSMTestEnum
    {
        State1 = 0,
        State2,
        State3,
    }

    public class FSMTestTarget
    {
        public void Method1()
        {
            Logger.D("Method1");
        }

        public void Method2()
        {
            Logger.D("Method2");
        }

        public void Method3()
        {
            Logger.D("Method3");
        }
    }

    /// <summary>
    /// Only passes its arguments to FSMTestState; FSMTestState2 and FSMTestState3 below are the
    /// same apart from their names.
    /// </summary>
    public class FSMTestState1 : FSMTestState
    {
        public FSMTestState1(FSMTestTarget target, FSMTestEnum enumValue, FSMMachineTest machine) : base(target, enumValue, machine) { }


    }
    public class FSMTestState2 : FSMTestState
    {
        public FSMTestState2(FSMTestTarget target, FSMTestEnum enumValue, FSMMachineTest machine) : base(target, enumValue, machine) { }

    }
    public class FSMTestState3 : FSMTestState
    {
        public FSMTestState3(FSMTestTarget target, FSMTestEnum enumValue, FSMMachineTest machine) : base(target, enumValue, machine) { }

    }
    /// <summary>
    /// Shared behaviour for all three states: Update and SetMessage do nothing, so a state's only
    /// visible effect is the logging in its lifecycle coroutines.
    /// </summary>
    public class FSMTestState : CrFSMState<FSMTestTarget, FSMTestEnum>
    {
        public FSMTestState(FSMTestTarget target, FSMTestEnum enumValue, FSMMachineTest machine) : base(target, enumValue, machine) { }


        /// <summary>
        /// Logs, for example, Enter:State2:1, then Enter:State2:2 one second later and
        /// Enter:State2:3 after another, because an enum concatenates as its name. WaitForSeconds
        /// counts scaled game time, and Exit, Pause and Continue follow the same pattern.
        /// </summary>
        protected override IEnumerator Enter()
        {
            Logger.D("Enter:" + enumValue + ":1");
            yield return new WaitForSeconds(1f);
            Logger.D("Enter:" + enumValue + ":2");
            yield return new WaitForSeconds(1f);
            Logger.D("Enter:" + enumValue + ":3");
            yield break;
        }
        protected override IEnumerator Exit()
        {
            Logger.D("Exit:" + enumValue + ":1");
            yield return new WaitForSeconds(1f);
            Logger.D("Exit:" + enumValue + ":2");
            yield return new WaitForSeconds(1f);
            Logger.D("Exit:" + enumValue + ":3");
            yield break;
        }

        protected override IEnumerator Pause()
        {
            Logger.D("Pause:" + enumValue + ":1");
            yield return new WaitForSeconds(1f);
            Logger.D("Pause:" + enumValue + ":2");
            yield return new WaitForSeconds(1f);
            Logger.D("Pause:" + enumValue + ":3");
            yield break;
        }

        protected override IEnumerator Continue()
        {
            Logger.D("Continue:" + enumValue + ":1");
            yield return new WaitForSeconds(1f);
            Logger.D("Continue:" + enumValue + ":2");
            yield return new WaitForSeconds(1f);
            Logger.D("Continue:" + enumValue + ":3");
            yield break;
        }
        public override void Update()
        {

        }

        public override void SetMessage(params object[] messageParams)
        {
        }

    }

    public class FSMMachineTest : CrFSMMachine<FSMTestTarget, FSMTestEnum>
    {
        private static FSMMachineTest sInstance;
        /// <summary>
        /// Built on the first read and reused after that, so Start and Interrupt act on the same
        /// machine.
        /// </summary>
        public static FSMMachineTest Instance
        {
            get
            {
                if (null == sInstance)
                {
                    sInstance = new FSMMachineTest();
                }
                return sInstance;
            }
        }



        /// <summary>
        /// base.Init runs first. States are then added in enum order, so states[0] is State1, which
        /// becomes Current.
        /// </summary>
        protected override void Init()
        {
            base.Init();
            target = new FSMTestTarget();
            states.Add(new FSMTestState1(target, FSMTestEnum.State1, this));
            states.Add(new FSMTestState2(target, FSMTestEnum.State2, this));
            states.Add(new FSMTestState3(target, FSMTestEnum.State3, this));
            Current = states[0];
        }
    }



    void Start()
    {
        StartCoroutine(FSMMachineTest.Instance.MainLoop());
        var l = new FSMTestEnum[]
        {
        FSMTestEnum.State2,
        FSMTestEnum.State3,
        FSMTestEnum.State1,
        FSMTestEnum.State2,
        FSMTestEnum.State3,
        FSMTestEnum.State1,
        };
        FSMMachineTest.Instance.ChangeState(l);
        StartCoroutine(Interrupt());
    }

    IEnumerator Interrupt()
    {
        yield return new WaitForSeconds(2.1f);
        FSMMachineTest.Instance.InterruptState(FSMTestEnum.State3);
        yield return new WaitForSeconds(15);
        Logger.D("FSMMachineTest CanChange:" + FSMMachineTest.Instance.CanChange());
    }
}
