/*
 * Forwards every IContainer call unchanged to the container given to SetContainer, so code can
 * reach one shared container through ContainerGlobal.
 */
using System;

namespace jalriNor.Ioc
{
    public class ContainerGlobal : Cs.Singleton<ContainerGlobal>, IContainer
    {
        IContainer container;

        /// <summary>
        /// Must be called before any other method, because container starts null; replacing it
        /// later leaves earlier registrations in the old container.
        /// </summary>
        public void SetContainer(IContainer container)
        {
            this.container = container;
        }

        public void Register<TInterface, TInstance>(TInstance instance = default(TInstance), String key = null) where TInstance : TInterface
        {
            container.Register<TInterface, TInstance>(instance, key);
        }

        public void Unregister<TInterface>(String key = null)
        {
            container.Unregister<TInterface>(key);
        }

        public TInterface GetInstance<TInterface>(String key = null)
        {
            return container.GetInstance<TInterface>(key);
        }

        public void SetIntance<TInterface>(TInterface instance, String key = null)
        {
            container.SetIntance<TInterface>(instance, key);
        }
    }
}
