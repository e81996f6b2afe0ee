using VALRELIO.Runtime.Biz.Service;

namespace VALRELIO.Org.CommonlyUsedUser.Services
{
    /// <summary>
    /// 组员变更时间Service接口
    /// </summary>
    public interface ICommonlyUsedUserChangeService : IStronglyTypedService
    {
        /// <summary>
        /// 取得组员变更时间
        /// </summary>
        string GetGroupUsrChg(long userId, string appId);
    }
}
