// Stand-in for the Ninject library's module and binding syntax (Ninject is not served here).
// Only what the program calls: Bind<T>().To<T>().InSingletonScope().Named(string).
using System;
using System.Collections.Generic;

namespace Ninject.Modules
{
    /// <summary>
    /// A set of bindings; Load declares them with Bind.
    /// </summary>
    public abstract class NinjectModule
    {
        internal readonly List<Binding> m_Bindings = new List<Binding>();

        public abstract void Load();

        protected Binding Bind<T>()
        {
            Binding binding = new Binding(typeof(T));
            m_Bindings.Add(binding);
            return binding;
        }
    }

    /// <summary>
    /// One service type, the type that implements it and its scope.
    /// </summary>
    public class Binding
    {
        internal readonly Type m_tService;
        internal Type m_tImplementation;
        internal bool m_bSingleton;
        internal object m_objInstance;

        internal Binding(Type tService)
        {
            m_tService = tService;
            m_tImplementation = tService;
        }

        public Binding To<TImplementation>()
        {
            m_tImplementation = typeof(TImplementation);
            return this;
        }

        public Binding InSingletonScope()
        {
            m_bSingleton = true;
            return this;
        }

        /// <summary>
        /// The program resolves by type only, so the name is not kept.
        /// </summary>
        public Binding Named(string strName)
        {
            return this;
        }
    }
}
