// Stand-in for WebActivatorEx, which is not served here: at ASP.NET's pre-start it calls the
// methods that the referenced assemblies name with PreApplicationStartMethod, and when the
// application ends those named with ApplicationShutdownMethod.
using System;
using System.Reflection;
using System.Web.Compilation;

[assembly: System.Web.PreApplicationStartMethod(typeof(WebActivatorEx.ActivationManager), "Run")]

namespace WebActivatorEx
{
    public abstract class ActivationMethodAttribute : Attribute
    {
        protected ActivationMethodAttribute(Type type, string methodName)
        {
            Type = type;
            MethodName = methodName;
        }

        public Type Type { get; }

        public string MethodName { get; }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class PreApplicationStartMethodAttribute : ActivationMethodAttribute
    {
        public PreApplicationStartMethodAttribute(Type type, string methodName) : base(type, methodName)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ApplicationShutdownMethodAttribute : ActivationMethodAttribute
    {
        public ApplicationShutdownMethodAttribute(Type type, string methodName) : base(type, methodName)
        {
        }
    }

    public static class ActivationManager
    {
        public static void Run()
        {
            Call<PreApplicationStartMethodAttribute>();
            AppDomain.CurrentDomain.DomainUnload += (sender, e) => Call<ApplicationShutdownMethodAttribute>();
        }

        /// <summary>
        /// Methods run in whatever order reflection lists the assemblies and their attributes,
        /// whereas WebActivatorEx sorts them by each attribute's Order property, which these
        /// attributes lack.
        /// </summary>
        private static void Call<T>() where T : ActivationMethodAttribute
        {
            foreach (Assembly assembly in BuildManager.GetReferencedAssemblies())
                foreach (T attribute in assembly.GetCustomAttributes<T>())
                    attribute.Type.GetMethod(attribute.MethodName, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, null);
        }
    }
}
