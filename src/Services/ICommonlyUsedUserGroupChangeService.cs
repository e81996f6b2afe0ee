using VALRELIO.Runtime.Biz.Service;

namespace VALRELIO.Org.CommonlyUsedUser.Services
{
    /// <summary>
    /// 组变更时间Service接口
    /// </summary>
    public interface ICommonlyUsedUserGroupChangeService : IStronglyTypedService
    {
        /// <summary>
        /// 取得组变更时间
        /// </summary>
        string GetGroupChg(long userId, string appId);
    }
}
