/*
 * Reflection helpers on Type. They scan loaded assemblies for types assignable to a given type,
 * and list a module's implementations of a root type sorted by an order attribute. ExtendsGeneric
 * walks the base-type chain looking for an open generic definition. The singleton helpers use it
 * to reject types outside the two singleton bases, then call the type's static Release method and
 * Instance property by name.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace System
{
    public static class SGTypeExtention
    {

        /// <summary>
        /// Enumator the subtypes of type within the common AppDomain. 
        /// </summary>
        /// <param name="instance"></param>
        /// <returns></returns>
        public static IEnumerable<Type> EnumerateAssinable(this Type instance)
        {
            var domain = AppDomain.CurrentDomain;
            // The enumeration is lazy, so assemblies are scanned only as the caller iterates, and
            // only those loaded at that moment are seen.
            foreach (var asm in domain.GetAssemblies())
            {
                var allTypes = asm.GetTypes();
                foreach (var t in allTypes)
                {
                    // IsAssignableFrom is true for the type itself as well as for interfaces,
                    // abstract classes and derived types, so all of these are yielded.
                    if (instance.IsAssignableFrom(t))
                        yield return t;
                }
            }
        }

        /// <summary>
        /// Enumator the subtypes of type within the common AppDomain that are classes or value types (no interfaces)
        /// </summary>
        /// <param name="instance"></param>
        /// <returns></returns>
        public static IEnumerable<Type> EnumerateAssinableClasses(this Type instance)
        {
            var domain = AppDomain.CurrentDomain;
            foreach (var asm in domain.GetAssemblies())
            {
                var allTypes = asm.GetTypes();
                foreach (var t in allTypes)
                {
                    // Excludes interfaces, but abstract classes still pass because IsClass is true
                    // for them.
                    if (t.IsValueType || t.IsClass)
                    {
                        if (instance.IsAssignableFrom(t))
                            yield return t;
                    }
                }
            }
        }

        /// <summary>
        /// Enumerate the type passed together with the types of its module that implement the root type passed,
        /// ordered by their SGOrderAttribute. Types without that attribute come last.
        /// </summary>
        /// <param name="instance"></param>
        /// <param name="root"></param>
        /// <returns></returns>
        public static IEnumerable<Type> EnumerateOrderedImplementations(this Type instance, Type root)
        {
            List<RENNOTIA.SGOrderedContainer<int, Type>> lst = new List<RENNOTIA.SGOrderedContainer<int, Type>>();
            Type tp = instance;
            RENNOTIA.SGOrderAttribute att = tp.GetFirstCustomAttribute<RENNOTIA.SGOrderAttribute>(false);
            // The type itself is added first. Without an SGOrderAttribute it gets int.MaxValue,
            // the largest int, so any explicit order value is smaller.
            lst.Add(new RENNOTIA.SGOrderedContainer<int, Type>((att != null) ? att.Order : int.MaxValue, tp));

            // The filter ignores its criteria argument, which is passed as null, and keeps every
            // type in the module that root is assignable from.
            Type[] candidates = instance.Module.FindTypes((typeObj, criteriaObj) => root.IsAssignableFrom(typeObj), null);
            foreach (var t in candidates)
            {
                RENNOTIA.SGOrderAttribute typeAtt = t.GetFirstCustomAttribute<RENNOTIA.SGOrderAttribute>(false);
                lst.Add(new RENNOTIA.SGOrderedContainer<int, Type>((typeAtt != null) ? typeAtt.Order : int.MaxValue, t));
            }
            // Sorting uses the container's own comparison. List.Sort is not stable, so types with
            // equal order values may come out in any relative order.
            lst.Sort();
            
            foreach (var container in lst)
            {
                yield return container.Item;
            }
        }
        
        public static bool ExtendsGeneric(this Type instance, Type type)
        {
            Type temp = instance;
            while (temp != null)
            {
                // Example: for Foo : SGSingleton<Foo>, Foo is not generic, but its BaseType
                // SGSingleton<Foo> is, and its definition equals SGSingleton<>. A closed type
                // passed as the argument never matches.
                if (temp.IsGenericType && temp.GetGenericTypeDefinition() == type)
                    return true;

                temp = temp.BaseType;
            }

            return false;
        }

        public static void ReleaseSGSingleton(this Type instance)
        {
            if (!instance.ExtendsGeneric(typeof(RENNOTIA.SGSingleton<>)) && !instance.ExtendsGeneric(typeof(RENNOTIA.SGMonoBehaviourSingleton<>)))
                throw new RENNOTIA.SGException("Invalid SGSingleton<T> type \"" + instance.ToString() + "\".");
            
            // Release is static, so it is invoked with a null target and no arguments.
            instance.GetMethod("Release", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).Invoke(null, null);
        }

        public static object CreateSGSingeton(this Type instance)
        {
            if (!instance.ExtendsGeneric(typeof(RENNOTIA.SGSingleton<>)) && !instance.ExtendsGeneric(typeof(RENNOTIA.SGMonoBehaviourSingleton<>)))
                throw new RENNOTIA.SGException("Invalid SGSingleton<T> type \"" + instance.ToString() + "\".");

            // Release runs before Instance is read. The value comes back as object because the
            // singleton's type is only known at run time.
            instance.GetMethod("Release", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).Invoke(null, null);
            return instance.GetProperty("Instance", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(null, null);
        }
        
        /// <summary>
        /// Return the first attribute of type T. If not found null is returned.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="instance"></param>
        /// <param name="enhrit"></param>
        /// <returns></returns>
        public static T GetFirstCustomAttribute<T>(this Type instance, bool enhrit) where T : Attribute
        {
            // The first attribute castable to T wins, so subclasses of T also match; null is
            // returned when none does.
            object[] lst = instance.GetCustomAttributes(enhrit);
            foreach(var a in lst)
            {
                T att = a as T;
                if (att != null)
                    return att;
            }
            return null;
        }
    }

}
