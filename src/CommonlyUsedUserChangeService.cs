using System;
using VALRELIO.Org.CommonlyUsedUser.Services;

namespace VALRELIO.Org.CommonlyUsedUser.Action
{
    /// <summary>
    /// 取得组员变更时间
    /// </summary>
    public class CommonlyUsedUserChangeService : ActionBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public CommonlyUsedUserChangeService()
            : base(new EntityServiceAdapter<ICommonlyUsedUserChangeService>())
        {
        }

        /// <summary>
        /// 取得组员变更时间
        /// </summary>
        /// <param name="userId">用户编号</param>
        /// <param name="appId">应用程序编号</param>
        /// <returns>组员变更时间</returns>
        public string GetGroupUsrChg(long userId, string appId)
        {
            try
            {
                // The service type given to this class's adapter must be the one cast to here, or
                // the cast in the adapter fails.
                return this.getService<ICommonlyUsedUserChangeService>().GetGroupUsrChg(userId, appId);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
