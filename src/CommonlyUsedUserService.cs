/*
 * Adds and removes group members and reads member and contact data by forwarding each call to one
 * member service. The adapter created in the constructor fetches that service from the factory on
 * the first call and caches it, so all methods of one instance share it. Results come back exactly
 * as the service returns them.
 */
using System;
using VALRELIO.Org.CommonlyUsedUser.Entities;
using VALRELIO.Org.CommonlyUsedUser.Services;

namespace VALRELIO.Org.CommonlyUsedUser.Action
{
    /// <summary>
    /// 操作组员
    /// </summary>
    public class CommonlyUsedUserService : ActionBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public CommonlyUsedUserService()
            : base(new EntityServiceAdapter<ICommonlyUsedUserService>())
        {
        }

        /// <summary>
        /// 追加组员
        /// </summary>
        /// <param name="groupId">组编号</param>
        /// <param name="userId">用户编号</param>
        /// <param name="platForm">platForm</param>
        /// <returns>追加成功编号</returns>
        public int AddGroupUser(long groupId, long userId, long platForm)
        {
            try
            {
                // Group number, user number and platForm are passed in this order, and the int
                // result is returned unchanged.
                return this.getService<ICommonlyUsedUserService>().AddGroupUser(groupId, userId, platForm);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 删除组员
        /// </summary>
        /// <param name="groupId">组编号</param>
        /// <param name="userId">用户编号</param>
        /// <param name="platForm">platForm</param>
        /// <returns>删除组员编号</returns>
        public int DelGroupUser(long groupId, long userId, long platForm)
        {
            try
            {
                // Takes the same three arguments, in the same order, as AddGroupUser.
                return this.getService<ICommonlyUsedUserService>().DelGroupUser(groupId, userId, platForm);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 通过组编号取得组员信息
        /// </summary>
        /// <param name="groupId">组编号</param>
        /// <returns>组员信息</returns>
        public string GetGroupUser(long groupId)
        {
            try
            {
                // Member information for the group is returned as a string; GetGroupUsersByGroupId
                // returns the same members as entities.
                return this.getService<ICommonlyUsedUserService>().GetGroupUser(groupId);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 取得用户的通讯录
        /// </summary>
        /// <param name="userId">用户编号</param>
        /// <param name="appId">应用程序编号</param>
        /// <returns>用户通讯录信息</returns>
        public string GetAllContact(long userId, string appId)
        {
            try
            {
                // Contacts are looked up by user and application rather than by group.
                return this.getService<ICommonlyUsedUserService>().GetAllContact(userId, appId);
            }
            catch (Exception e)
            {
                // The caught exception object is rethrown, so callers see the service's own
                // exception type.
                throw e;
            }
        }

        /// <summary>
        /// 通过组编号取得所有组员信息
        /// </summary>
        /// <param name="groupId">组编号</param>
        /// <returns>组员信息</returns>
        public VALRELIO.Org.CommonlyUsedUser.Entities.CommonlyUsedUser[] GetGroupUsersByGroupId(long groupId)
        {
            // The member entity array is returned without checks, so a null or empty result
            // reaches the caller as is.
            try
            {
                // The group number is forwarded unchanged to the service.
                return this.getService<ICommonlyUsedUserService>().GetGroupUsersByGroupId(groupId); 
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
