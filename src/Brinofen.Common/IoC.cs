/*
 * A small service locator: Register stores one instance per type, and Resolve returns that
 * instance or else builds one. Building picks a concrete type, calls its constructor with the most
 * parameters and resolves each parameter the same way, recursively. Registered instances behave as
 * singletons, but built objects are new on each call and are never stored. Reset clears all
 * registrations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Brinofen.Common
{
    public static class IoC
    {
        private static readonly Dictionary<Type, object> _instances = new Dictionary<Type, object>();

        public static void Register<T>(T instance)
        {
            // Assignment by key replaces an earlier registration for the same type instead of
            // throwing.
            _instances[typeof(T)] = instance;
        }

        public static void Reset()
        {
            _instances.Clear();
        }

        public static T Resolve<T>()
        {
            return (T)Resolve(typeof(T));
        }

        public static object Resolve(Type type)
        {
            object instance;
            if (_instances.TryGetValue(type, out instance))
            {
                return instance;
            }
            Type concrete = FindImplementation(type);
            // Ties on parameter count go to whichever constructor reflection lists first; a type
            // with no public constructor makes First throw.
            ConstructorInfo constructor = concrete.GetConstructors().OrderByDescending(c => c.GetParameters().Length).First();
            object[] arguments = constructor.GetParameters().Select(p => Resolve(p.ParameterType)).ToArray();
            return constructor.Invoke(arguments);
        }

        private static Type FindImplementation(Type type)
        {
            if (!type.IsAbstract && !type.IsInterface)
            {
                return type;
            }
            // Only the assembly declaring IoC is searched for implementations.
            Type[] candidates = typeof(IoC).Assembly.GetTypes()
                .Where(t => t.IsClass && !t.IsAbstract && type.IsAssignableFrom(t))
                .ToArray();
            // Zero or several matches both throw; two implementing classes give the message "2
            // implementations of ... found."
            if (candidates.Length != 1)
            {
                throw new InvalidOperationException(string.Format("{0} implementations of {1} found.", candidates.Length, type.FullName));
            }
            return candidates[0];
        }
    }
}
