/*
 * Base tree node. An evaluater decides whether the node may be chosen, and a ticker supplies the
 * Tick and Transition coroutines that the tree steps through. Assigning an evaluater or a ticker
 * links it back to this node.
 */
using System.Collections;
using jalriNor.Ai.BehaviorTree.Evaluaters;
using jalriNor.Ai.BehaviorTree.Tickers;

namespace jalriNor.Ai.BehaviorTree.Nodes
{
    /// <summary>
    /// 基础节点
    /// </summary>
    public abstract class AbsNode<TInput>
    {
        /// <summary>
        /// Child index meaning "no child": nothing selected or running.
        /// </summary>
        public const int INVALID_INDEX = -1;

        protected AbsNode<TInput> parent;					//  节点的父节点。
        protected AbsEvaluater<TInput> evaluater;           //  条件检查器。
        protected AbsTicker<TInput> ticker;                 //  行为执行器

        protected float weight = 0.1f;					//  权重

        /** 父节点 */
        public AbsNode<TInput> Parent
        {
            get { return parent; }
            set { parent = value; }
        }
        /** 评价器 */
        public AbsEvaluater<TInput> Evaluater
        {
            get { return evaluater; }
            // Links the evaluater back to this node, which DecoratorEvaluater needs in order to
            // reach the node's children.
            set { evaluater = value; evaluater.Node = this; }
        }
        /** 行为执行器 */
        public AbsTicker<TInput> Ticker
        {
            get { return ticker; }
            set { ticker = value; ticker.Node = this; }
        }
        /** 权重 */
        public float Weight {
            get { return weight; }  
            set { weight = value; }
        }

        /// <summary>
        /// A missing evaluater counts as false.
        /// </summary>
        public virtual bool Evaluate(TInput input) {
            if (evaluater == null)
            {
                jalriNor.Devs.Logger.D("Evaluate null");
                return false;
            }
            return evaluater.Evaluate(input);
        }
        /// <summary>
        /// Puts this node in node when its condition holds, otherwise null; groups override this to
        /// check their children first.
        /// </summary>
        public virtual bool EvaluateNode(TInput input, out AbsNode<TInput> node)
        {
            if (evaluater == null || !evaluater.Evaluate(input))
            {
                node = null;
                return false; // 条件不符合时
            }
            node = this;
            return true;
        }

        /// <summary>
        /// Forwards each value the ticker's Tick yields, so the tree steps through it one value at
        /// a time. Without a ticker it yields null once, which is a one-frame wait.
        /// </summary>
        public virtual IEnumerator Tick(TInput input) {
            if (ticker == null)
            {
                yield return null;
            }
            else
            {
                IEnumerator first = ticker.Tick(input);
                while (first.MoveNext()) yield return first.Current;
            }
        }

        public virtual IEnumerator Transition(TInput input) {
            if (ticker == null)
            {
                yield return null;
            }
            else
            {
                IEnumerator first = ticker.Transition(input);
                while (first.MoveNext()) yield return first.Current;
            }
        }

        protected AbsNode() {
        }

        protected virtual void Init(){}
    }
}
