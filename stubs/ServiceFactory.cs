// Stand-in for the maker's web runtime (VALRELIO.Runtime.Biz.Service), which can't be had: creates
// the class that implements a service interface, found by reflection in that interface's assembly.
using System;
using System.Linq;

namespace VALRELIO.Runtime.Biz.Service
{
    /// <summary>
    /// Service工厂（运行时的替身）
    /// </summary>
    public static class ServiceFactory
    {
        /// <summary>
        /// 创建实现T的Service
        /// </summary>
        public static T GetService<T>()
        {
            Type type = typeof(T).Assembly.GetTypes()
                .FirstOrDefault(t => t.IsClass && !t.IsAbstract && typeof(T).IsAssignableFrom(t));
            if (type == null)
            {
                throw new InvalidOperationException("No class implements " + typeof(T).FullName);
            }
            return (T)Activator.CreateInstance(type);
        }
    }
}
