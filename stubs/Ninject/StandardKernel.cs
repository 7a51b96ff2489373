// Stand-in for the Ninject kernel (Ninject is not served here): resolves bound types, filling
// constructor parameters from the bindings; a singleton binding keeps one instance.
using System;
using System.Linq;
using System.Reflection;
using Ninject.Modules;

namespace Ninject
{
    public class StandardKernel
    {
        private readonly Binding[] m_Bindings;

        public StandardKernel(params NinjectModule[] modules)
        {
            foreach (NinjectModule module in modules)
            {
                module.Load();
            }
            m_Bindings = modules.SelectMany(module => module.m_Bindings).ToArray();
        }

        public T Get<T>()
        {
            return (T)objResolve(typeof(T));
        }

        private object objResolve(Type tService)
        {
            Binding binding = m_Bindings.FirstOrDefault(b => b.m_tService == tService);
            if (binding == null)
            {
                throw new InvalidOperationException("No binding for " + tService.FullName);
            }
            if (binding.m_bSingleton && binding.m_objInstance != null)
            {
                return binding.m_objInstance;
            }
            // The public constructor with the most parameters, each resolved from the bindings.
            ConstructorInfo constructor = binding.m_tImplementation.GetConstructors()
                                                 .OrderByDescending(c => c.GetParameters().Length).First();
            object[] arguments = constructor.GetParameters().Select(p => objResolve(p.ParameterType)).ToArray();
            object instance = constructor.Invoke(arguments);
            if (binding.m_bSingleton)
            {
                binding.m_objInstance = instance;
            }
            return instance;
        }
    }
}
