using VALRELIO.Runtime.Biz.Service;

namespace VALRELIO.Org.CommonlyUsedUser.Services
{
    /// <summary>
    /// 组员Service接口
    /// </summary>
    public interface ICommonlyUsedUserService : IStronglyTypedService
    {
        /// <summary>
        /// 追加组员
        /// </summary>
        int AddGroupUser(long groupId, long userId, long platForm);

        /// <summary>
        /// 删除组员
        /// </summary>
        int DelGroupUser(long groupId, long userId, long platForm);

        /// <summary>
        /// 通过组编号取得组员信息
        /// </summary>
        string GetGroupUser(long groupId);

        /// <summary>
        /// 取得用户的通讯录
        /// </summary>
        string GetAllContact(long userId, string appId);

        /// <summary>
        /// 通过组编号取得所有组员信息
        /// </summary>
        VALRELIO.Org.CommonlyUsedUser.Entities.CommonlyUsedUser[] GetGroupUsersByGroupId(long groupId);
    }
}
