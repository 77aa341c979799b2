/*
 * The IoC container contract: objects are stored by interface type, unkeyed or under a string
 * key, as ContainerDefault does and ContainerGlobal forwards.
 */
using System;

namespace jalriNor.Ioc
{
    public interface IContainer
    {
        void Register<TInterface, TInstance>(TInstance instance = default(TInstance), String key = null) where TInstance : TInterface;

        void Unregister<TInterface>(String key = null);

        TInterface GetInstance<TInterface>(String key = null);

        void SetIntance<TInterface>(TInterface instance, String key = null);
    }
}
