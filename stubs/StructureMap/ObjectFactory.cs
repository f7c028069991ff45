// Stand-in: the static ObjectFactory facade of StructureMap 2.x, which StructureMap 4.x dropped.
// It holds one StructureMap 4.7.1 Container and hands every call on to it.
using System;
using StructureMap.Pipeline;

namespace StructureMap
{
    public static class ObjectFactory
    {
        private static IContainer container = new Container();

        public static IContainer Container
        {
            get { return container; }
        }

        public static void Initialize(Action<ConfigurationExpression> action)
        {
            container = new Container(action);
        }

        public static T GetInstance<T>()
        {
            return container.GetInstance<T>();
        }

        public static T GetNamedInstance<T>(string name)
        {
            return container.GetInstance<T>(name);
        }

        public static T TryGetInstance<T>(string name)
        {
            return container.TryGetInstance<T>(name);
        }

        public static ExplicitArgsExpression With<T>(T arg)
        {
            return container.With(arg);
        }
    }
}
