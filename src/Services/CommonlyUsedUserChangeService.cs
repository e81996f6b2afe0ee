/*
 * Reports when the members of one owner's groups in one app last changed, read as text from the
 * time the shared store records.
 */
namespace VALRELIO.Org.CommonlyUsedUser.Services
{
    /// <summary>
    /// 组员变更时间Service
    /// </summary>
    public class CommonlyUsedUserChangeService : ICommonlyUsedUserChangeService
    {
        /// <summary>
        /// 取得组员变更时间
        /// </summary>
        public string GetGroupUsrChg(long userId, string appId)
        {
            // Gives an empty string until a member write has stamped this owner and app.
            return CommonlyUsedUserStore.ChangeTime(CommonlyUsedUserStore.UserChanges, userId, appId);
        }
    }
}
