using System;
using VALRELIO.Runtime.Biz.Service;

namespace VALRELIO.Org.CommonlyUsedUser.Action
{

    /// <summary>
    /// ServiceAdapter
    /// </summary>
    public abstract class ServiceAdapter
    {
        /// <summary>
        /// service
        /// </summary>
        protected object _service;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ServiceAdapter()
        {
        }

        /// <summary>
        /// 根据type取得service
        /// </summary>
        /// <typeparam name="T">service的类型</typeparam>
        /// <returns>对应类型的service</returns>
        public T getService<T>()
        {
            // This lets a subclass create the service on first use; the base hook does nothing, so
            // _service stays null.
            this.getService();

            // This is a direct cast of the cached object. A wrong T throws InvalidCastException,
            // and a null service casts to null for reference types.
            return (T)_service;
        }

        /// <summary>
        /// 根据Type取得Service
        /// </summary>
        protected virtual void getService()
        {
        }
    }
}
