/*
 * Creates, edits, deletes and lists contact groups held in the shared in-process store, and stamps
 * the owner's group change time after each write. Group numbers come from a counter in the store.
 * Reads return either arrays or JSON text. Deleting a group also drops its members and stamps the
 * member change time as well.
 */
using System.Linq;
using System.Text.Json;
using VALRELIO.Org.CommonlyUsedUser.Entities;

namespace VALRELIO.Org.CommonlyUsedUser.Services
{
    /// <summary>
    /// 组Service
    /// </summary>
    public class CommonlyUsedUserGroupService : ICommonlyUsedUserGroupService
    {
        /// <summary>
        /// 追加组，排序号为同一上级下最大值加一
        /// </summary>
        public int AddGroup(long userId, string appId, string groupName, long parentId, long nodeType)
        {
            // The sort number is the largest among groups with the same owner, app and parent,
            // plus one, and DefaultIfEmpty makes the first such group get 1. For example, existing
            // orders 1 and 2 give 3. Group numbers come from a counter that only grows, so a
            // deleted group's number is not given out again.
            CommonlyUsedUserGroup group = new CommonlyUsedUserGroup
            {
                GroupId = ++CommonlyUsedUserStore.LastGroupId,
                UserId = userId,
                AppId = appId,
                GroupName = groupName,
                ParentId = parentId,
                NodeType = nodeType,
                DispOrder = CommonlyUsedUserStore.Groups
                    .Where(g => g.UserId == userId && g.AppId == appId && g.ParentId == parentId)
                    .Select(g => g.DispOrder).DefaultIfEmpty().Max() + 1
            };
            CommonlyUsedUserStore.Groups.Add(group);
            // The stamp is keyed by the new group's owner and app.
            CommonlyUsedUserStore.Changed(CommonlyUsedUserStore.GroupChanges, group);
            return (int)group.GroupId;
        }

        /// <summary>
        /// 取得组的排序号
        /// </summary>
        public long GetGroupSortNo(long groupId)
        {
            // A missing group gives 0, the same value as a group whose order ModGroup set to 0.
            return CommonlyUsedUserStore.FindGroup(groupId)?.DispOrder ?? 0;
        }

        /// <summary>
        /// 修改组，没有该组时返回0
        /// </summary>
        public int ModGroup(long groupId, string groupName, long parentId, long dispOrder)
        {
            CommonlyUsedUserGroup group = CommonlyUsedUserStore.FindGroup(groupId);
            if (group == null)
            {
                return 0;
            }
            group.GroupName = groupName;
            group.ParentId = parentId;
            // Other groups are not renumbered, so two groups under one parent can end up with the
            // same order.
            group.DispOrder = dispOrder;
            // Owner and app never change here, so the stamp lands on the same key the group was
            // created under.
            CommonlyUsedUserStore.Changed(CommonlyUsedUserStore.GroupChanges, group);
            return (int)group.GroupId;
        }

        /// <summary>
        /// 删除组及其组员，没有该组时返回0
        /// </summary>
        public int DelGroup(long groupId)
        {
            CommonlyUsedUserGroup group = CommonlyUsedUserStore.FindGroup(groupId);
            if (group == null)
            {
                return 0;
            }
            CommonlyUsedUserStore.Groups.Remove(group);
            // Members are matched by group number only, so every member of the group goes,
            // whatever its user or platform.
            CommonlyUsedUserStore.Users.RemoveAll(u => u.GroupId == groupId);
            CommonlyUsedUserStore.Changed(CommonlyUsedUserStore.GroupChanges, group);
            // Removing the members counts as a member change for the group's owner and app.
            CommonlyUsedUserStore.Changed(CommonlyUsedUserStore.UserChanges, group);
            return (int)group.GroupId;
        }

        /// <summary>
        /// 取得组信息（JSON）
        /// </summary>
        public string GetGroupInfo(long userId, string appId)
        {
            // Groups are ordered by sort number, and an owner or app with no groups serializes as
            // "[]".
            return JsonSerializer.Serialize(CommonlyUsedUserStore.GroupsOf(userId, appId));
        }

        /// <summary>
        /// 通过用户编号取得所有组信息
        /// </summary>
        public CommonlyUsedUserGroup[] GetGroupsByUserId(long usrId)
        {
            // Groups come from every app, in the order they were added.
            return CommonlyUsedUserStore.Groups.Where(g => g.UserId == usrId).ToArray();
        }
    }
}
