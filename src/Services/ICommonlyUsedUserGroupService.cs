using VALRELIO.Org.CommonlyUsedUser.Entities;
using VALRELIO.Runtime.Biz.Service;

namespace VALRELIO.Org.CommonlyUsedUser.Services
{
    /// <summary>
    /// 组Service接口
    /// </summary>
    public interface ICommonlyUsedUserGroupService : IStronglyTypedService
    {
        /// <summary>
        /// 追加组
        /// </summary>
        int AddGroup(long userId, string appId, string groupName, long parentId, long nodeType);

        /// <summary>
        /// 取得组的排序号
        /// </summary>
        long GetGroupSortNo(long groupId);

        /// <summary>
        /// 修改组
        /// </summary>
        int ModGroup(long groupId, string groupName, long parentId, long dispOrder);

        /// <summary>
        /// 删除组
        /// </summary>
        int DelGroup(long groupId);

        /// <summary>
        /// 取得组信息
        /// </summary>
        string GetGroupInfo(long userId, string appId);

        /// <summary>
        /// 通过用户编号取得所有组信息
        /// </summary>
        CommonlyUsedUserGroup[] GetGroupsByUserId(long usrId);
    }
}
