// Stand-in for Ninject and Ninject.Web.Common, which are not served here: only what
// NinjectWebCommon calls. The kernel builds each class through its constructor from its
// bindings, and the Bootstrapper makes it MVC's DependencyResolver.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace Ninject
{
    public interface IKernel : IDependencyResolver, IDisposable
    {
        BindingToSyntax<T> Bind<T>();
    }

    public class BindingToSyntax<T>
    {
        private readonly StandardKernel kernel;

        internal BindingToSyntax(StandardKernel kernel)
        {
            this.kernel = kernel;
        }

        public void To<TImplementation>() where TImplementation : T
        {
            kernel.Bindings[typeof(T)] = () => kernel.GetService(typeof(TImplementation));
        }

        public void ToMethod(Func<IKernel, T> method)
        {
            kernel.Bindings[typeof(T)] = () => method(kernel);
        }
    }

    public class StandardKernel : IKernel
    {
        internal readonly Dictionary<Type, Func<object>> Bindings = new Dictionary<Type, Func<object>>();

        public BindingToSyntax<T> Bind<T>()
        {
            return new BindingToSyntax<T>(this);
        }

        // A bound type comes from its binding, a concrete class through its largest constructor;
        // any other type gives null, so that MVC takes its default.
        public object GetService(Type serviceType)
        {
            if (Bindings.TryGetValue(serviceType, out var create))
                return create();
            if (!serviceType.IsClass || serviceType.IsAbstract)
                return null;
            var constructor = serviceType.GetConstructors().OrderByDescending(c => c.GetParameters().Length).FirstOrDefault();
            return constructor?.Invoke(constructor.GetParameters().Select(p => GetService(p.ParameterType)).ToArray());
        }

        public IEnumerable<object> GetServices(Type serviceType)
        {
            return Bindings.ContainsKey(serviceType) ? new[] { GetService(serviceType) } : new object[0];
        }

        public void Dispose()
        {
            Bindings.Clear();
        }
    }
}

namespace Ninject.Web.Common
{
    public class Bootstrapper
    {
        private static IKernel kernel;

        public IKernel Kernel => kernel;

        public void Initialize(Func<IKernel> createKernelCallback)
        {
            kernel = createKernelCallback();
            DependencyResolver.SetResolver(kernel);
        }

        public void ShutDown()
        {
            kernel?.Dispose();
        }
    }

    public class OnePerRequestHttpModule : IHttpModule
    {
        /// <summary>
        /// Init subscribes to nothing in this stub, unlike Ninject's module, which releases
        /// request-scoped objects at each request's end.
        /// </summary>
        public void Init(HttpApplication context)
        {
        }

        public void Dispose()
        {
        }
    }

    public class NinjectHttpModule : OnePerRequestHttpModule
    {
    }

    public class HttpApplicationInitializationHttpModule : OnePerRequestHttpModule
    {
    }
}
