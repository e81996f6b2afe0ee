/*
 * Fetches the service of type T from the service factory and keeps it in the base class's _service
 * field, where the base getService<T> casts it.
 */
using System;
using VALRELIO.Runtime.Biz.Service;

namespace VALRELIO.Org.CommonlyUsedUser.Action
{
    /// <summary>
    /// ServiceAdapter适配器
    /// </summary>
    /// <typeparam name="T">Service类型参数</typeparam>
    public class EntityServiceAdapter<T> : ServiceAdapter, IserviceAdapter where T : IStronglyTypedService
    {
        /// <summary>
        /// 根据Type取得Service
        /// </summary>
        protected override void getService()
        {
            if (_service == null)
            {
                try
                {
                    // If the factory throws, the assignment is skipped and _service stays null, so
                    // the next call tries again.
                    _service = ServiceFactory.GetService<T>();
                }
                catch (Exception)
                {
                    throw;
                }
            }

            base.getService();
        }
    }
}
