/*
 * Runs the behavior tree as a Unity coroutine on the attached object. On each pass it asks
 * rootNode which node to run, then either advances one step of the current node's Transition or
 * Tick coroutine or switches to the newly chosen node. The input object is shared by every
 * evaluation and every coroutine.
 */
using System;
using UnityEngine;
using System.Collections;
using jalriNor.Ai.BehaviorTree.Evaluaters;
using jalriNor.Ai.BehaviorTree.Nodes;

namespace jalriNor.Ai.BehaviorTree
{
    public abstract class AbsBehaviorTree<TInput> : MonoBehaviour
    {
        /// <summary>
        /// When a coroutine step yields this boxed value, MainLoop does not pass it to Unity, so
        /// the loop runs again in the same frame.
        /// </summary>
        public static int SKIP = int.MaxValue - 1;
        public TInput input;									//  行为树的输入
        public AbsGroupNode<TInput> rootNode; 					// 根节点
        public AbsNode<TInput> currentNode;						// 当前执行的节点
        public IEnumerator currentTickCoroutine;					// 节点执行的Ticker协程
        public IEnumerator currentTransitionCoroutine;			// 节点执行的Transition协程

        public bool started = false;                            // 行为树定时器开启与否
        private AbsNode<TInput> tempNode;                       // 当前Tick的节点

        public virtual void Awake()
        {
            this.StartBt();
        }

        public virtual void StartBt()
        {
            started = true;
            // The loop is started by name so that StopBt can stop it with StopCoroutine using the
            // same name.
            StartCoroutine("MainLoop");
        }

        public virtual void StopBt()
        {
            started = false;
            StopCoroutine("MainLoop");
        }


        public virtual IEnumerator MainLoop()
        {
            yield return null;
            yield return null;
            yield return null;
            while (started)
            {
                if (rootNode == null)
                {
                    throw new BehaviorTreeException("rootNode can not be null!");
                }
                rootNode.EvaluateNode(input, out tempNode);

                // A different node was chosen. The current node's Transition runs one step per
                // pass until it ends, and only then does the third branch switch nodes. MoveNext
                // in the condition is what advances the coroutine.
                if (tempNode != null && currentNode != tempNode 							// 维持状态的节点
                    && currentTransitionCoroutine != null && currentTransitionCoroutine.MoveNext())
                {
                    object current = currentTransitionCoroutine.Current;
                    if (!SKIP.Equals(current)){
                        yield return current;
                    }
                }
                else if ((tempNode == null || currentNode == tempNode)
                            && currentTickCoroutine != null && currentTickCoroutine.MoveNext())
                {
                    object current = currentTickCoroutine.Current;
                    if(!SKIP.Equals(current)){
                        yield return current; 
                    }
                }
                else if (currentNode != tempNode 											// Tick执行的节点或者没有协程的节点
                               && tempNode != null)
                {
                    // The switch creates fresh coroutines without yielding, so the next pass in
                    // the same frame re-evaluates and runs the new node's first Tick step.
                    currentNode = tempNode;
                    currentTickCoroutine = currentNode.Tick(input);
                    currentTransitionCoroutine = currentNode.Transition(input);
                }
                else
                {
                    yield return null;
               }
            }
            yield return null;
        }

    }
}
