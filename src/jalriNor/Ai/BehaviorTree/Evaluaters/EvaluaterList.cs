/*
 * Base for conditions built from a list of other conditions. The owning node set through Node is
 * pushed down to every contained condition at that moment. Conditions added later with
 * AddEvaluater receive it only on the next Node assignment.
 */
using System.Collections.Generic;
using jalriNor.Ai.BehaviorTree.Nodes;

namespace jalriNor.Ai.BehaviorTree.Evaluaters
{
    public abstract class EvaluaterList<TInput> : AbsEvaluater<TInput>
    {
        protected List<AbsEvaluater<TInput>> evaluaters;				//  与这个条件检查器相关的所有构成条件

        /// <summary>
        /// Keeps the caller's list itself rather than a copy, so later changes to that list affect
        /// this condition.
        /// </summary>
        public EvaluaterList(List<AbsEvaluater<TInput>> evaluaters)
        {
            this.evaluaters = evaluaters;
        }

        public EvaluaterList(params AbsEvaluater<TInput>[] evaluaters)
        {
            this.evaluaters = new List<AbsEvaluater<TInput>>(evaluaters);
        }

        /** 增加条件函数 */
        public void AddEvaluater(AbsEvaluater<TInput> evaluater)
        {
            // Creates the list lazily when the condition was built from a null list.
            if (this.evaluaters == null)
                this.evaluaters = new List<AbsEvaluater<TInput>>();
            evaluaters.Add(evaluater);
        }

        public override AbsNode<TInput> Node
        {
            get
            {
                return node;
            }
            set
            {
                node = value;
                if (evaluaters != null)
                foreach (AbsEvaluater<TInput> evaluater in evaluaters)
                {
                    evaluater.Node = Node;
                }
            }
        }
    }
}
