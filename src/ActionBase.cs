using System;
using VALRELIO.Runtime.WebUI.Controllers;

namespace VALRELIO.Org.CommonlyUsedUser.Action
{
    /// <summary>
    /// Action基类，提供构造函数
    /// </summary>
    public class ActionBase : PageUIController
    {
        /// <summary>
        /// ServiceAdapter
        /// </summary>
        protected ServiceAdapter serviceAdapter = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="adapter">ServiceAdapter</param>
        public ActionBase(ServiceAdapter adapter)
        {
            // The adapter is kept as given and never replaced, so every service this action
            // fetches comes from this one adapter.
            this.serviceAdapter = adapter;
        }

        /// <summary>
        /// 获取Service
        /// </summary>
        /// <typeparam name="T">Service</typeparam>
        /// <returns>Service</returns>
        protected T getService<T>()
        {
            // Every call goes through the adapter, which builds the service only on first use; a
            // null adapter fails here, not at construction.
            return this.serviceAdapter.getService<T>();
        }
    }
}
