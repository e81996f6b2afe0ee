/*
 * Forwards a user's group change time lookup, keyed by user number and application id, to the
 * group-change service, which the adapter built in the constructor fetches from the service
 * factory on the first call and then reuses.
 */
using System;
using VALRELIO.Org.CommonlyUsedUser.Services;

namespace VALRELIO.Org.CommonlyUsedUser.Action
{
    /// <summary>
    /// 取得组变更时间
    /// </summary>
    public class CommonlyUsedUserGroupChangeService : ActionBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public CommonlyUsedUserGroupChangeService()
            : base(new EntityServiceAdapter<ICommonlyUsedUserGroupChangeService>())
        {
        }

        /// <summary>
        /// 取得组变更时间
        /// </summary>
        /// <param name="userId">用户编号</param>
        /// <param name="appId">应用程序编号</param>
        /// <returns>组变更时间</returns>
        public string GetGroupChg(long userId, string appId)
        {
            try
            {
                return this.getService<ICommonlyUsedUserGroupChangeService>().GetGroupChg(userId, appId);
            }
            catch (Exception e)
            {
                // Callers receive the same exception object that the service threw.
                throw e;
            }
        }
    }
}
