namespace VALRELIO.Org.CommonlyUsedUser.Action
{
    /// <summary>
    /// ServiceAdapter接口
    /// </summary>
    public interface IserviceAdapter
    {
        /// <summary>
        /// 取得Service
        /// </summary>
        /// <typeparam name="T">Service</typeparam>
        /// <returns>Service</returns>
        T getService<T>();
    }
}
