/*
 * Adds, changes, deletes and reads a user's groups by forwarding each call to one group service.
 * The adapter created in the constructor fetches that service on the first call and caches it, so
 * every method of one instance shares the same service object. Adding a group also reads the new
 * group's sort number back into the caller's ref argument.
 */
using System;
using VALRELIO.Org.CommonlyUsedUser.Entities;
using VALRELIO.Org.CommonlyUsedUser.Services;

namespace VALRELIO.Org.CommonlyUsedUser.Action
{
    /// <summary>
    /// 操作组
    /// </summary>
    public class CommonlyUsedUserGroupService : ActionBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public CommonlyUsedUserGroupService()
            : base(new EntityServiceAdapter<ICommonlyUsedUserGroupService>())
        {
        }

        /// <summary>
        /// 追加组
        /// </summary>
        /// <param name="userId">用户编号</param>
        /// <param name="appId">应用程序编号</param>
        /// <param name="groupName">组名称</param>
        /// <param name="parentId">上级组编号</param>
        /// <param name="nodeType">节点类型</param>
        /// <param name="dispOrder">dispOrder</param>
        /// <returns>追加的组编号</returns>
        public int AddGroup(long userId, string appId, string groupName, long parentId, long nodeType, ref long dispOrder)
        {
            try
            {
                // The service creates the group and returns its number, which the next call needs;
                // the incoming value of dispOrder is never read.
                int groupId = this.getService<ICommonlyUsedUserGroupService>().AddGroup(userId, appId, groupName, parentId,
                                                                                        nodeType);
                // The sort number is read only after the add has completed; if the add throws,
                // dispOrder keeps the caller's value.
                dispOrder = this.getService<ICommonlyUsedUserGroupService>().GetGroupSortNo(groupId);
                return groupId;
            }
            catch (Exception e)
            {
                // Both service calls share this handler, so a failure in either reaches the caller
                // as the same exception object.
                throw e;
            }
        }
        /// <summary>
        /// 修改组
        /// </summary>
        /// <param name="groupId">组编号</param>
        /// <param name="groupName">组名称</param>
        /// <param name="parentId">上级组编号</param>
        /// <param name="dispOrder">排序、序号</param>
        /// <returns>修改成功组编号</returns>
        public int ModGroup(long groupId, string groupName, long parentId, long dispOrder)
        {
            try
            {
                // Here dispOrder is passed in as the new order value, while AddGroup only writes
                // it out.
                return this.getService<ICommonlyUsedUserGroupService>().ModGroup(groupId, groupName, parentId, dispOrder);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 删除组
        /// </summary>
        /// <param name="groupId">组编号</param>
        /// <returns>删除成功组编号</returns>
        public int DelGroup(long groupId)
        {
            try
            {
                // The int the service returns is passed back unchanged.
                return this.getService<ICommonlyUsedUserGroupService>().DelGroup(groupId);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 取得组信息
        /// </summary>
        /// <param name="userId">用户编号</param>
        /// <param name="appId">应用程序编号</param>
        /// <returns>组信息</returns>
        public string GetGroupInfo(long userId, string appId)
        {
            try
            {
                // Group information comes back from the service as a string and is not parsed
                // here.
                return this.getService<ICommonlyUsedUserGroupService>().GetGroupInfo(userId, appId);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 通过用户编号取得所有组信息
        /// </summary>
        /// <param name="usrId">用户编号</param>
        /// <returns>组信息</returns>
        public CommonlyUsedUserGroup[] GetGroupsByUserId(long usrId)
        {
            try
            {
                // The entity array is returned as the service built it, so an empty or null result
                // passes straight through.
                return this.getService<ICommonlyUsedUserGroupService>().GetGroupsByUserId(usrId);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

    }
}
