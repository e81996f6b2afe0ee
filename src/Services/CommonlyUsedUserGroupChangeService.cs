/*
 * Reports when one owner's groups in one app last changed, read as text from the time the shared
 * store records.
 */
namespace VALRELIO.Org.CommonlyUsedUser.Services
{
    /// <summary>
    /// 组变更时间Service
    /// </summary>
    public class CommonlyUsedUserGroupChangeService : ICommonlyUsedUserGroupChangeService
    {
        /// <summary>
        /// 取得组变更时间
        /// </summary>
        public string GetGroupChg(long userId, string appId)
        {
            // Gives an empty string until a group write has stamped this owner and app.
            return CommonlyUsedUserStore.ChangeTime(CommonlyUsedUserStore.GroupChanges, userId, appId);
        }
    }
}
