/*
 * Adds, removes and lists the members of contact groups in the shared store. A member is
 * identified by its group, user and platform together. Each write stamps the member change time
 * under the owner and app of the group. Reads return arrays or JSON, and the contact list pairs
 * each of an owner's groups with its members.
 */
using System.Linq;
using System.Text.Json;
using VALRELIO.Org.CommonlyUsedUser.Entities;

namespace VALRELIO.Org.CommonlyUsedUser.Services
{
    /// <summary>
    /// 组员Service
    /// </summary>
    public class CommonlyUsedUserService : ICommonlyUsedUserService
    {
        /// <summary>
        /// 追加组员，没有该组或组员已存在时返回0
        /// </summary>
        public int AddGroupUser(long groupId, long userId, long platForm)
        {
            CommonlyUsedUserGroup group = CommonlyUsedUserStore.FindGroup(groupId);
            // The same user on another platform counts as a different member, so (g, 7, 1) and (g,
            // 7, 2) can both exist, but adding either one twice returns 0.
            if (group == null || CommonlyUsedUserStore.Users.Any(
                    u => u.GroupId == groupId && u.UserId == userId && u.PlatForm == platForm))
            {
                return 0;
            }
            CommonlyUsedUserStore.Users.Add(new VALRELIO.Org.CommonlyUsedUser.Entities.CommonlyUsedUser
            {
                GroupId = groupId,
                UserId = userId,
                PlatForm = platForm
            });
            // The time is stamped under the group's owner and app, not under the added member's
            // user number.
            CommonlyUsedUserStore.Changed(CommonlyUsedUserStore.UserChanges, group);
            return 1;
        }

        /// <summary>
        /// 删除组员，没有该组员时返回0
        /// </summary>
        public int DelGroupUser(long groupId, long userId, long platForm)
        {
            // A removal count of 0 means no member matched all three keys, so no change time is
            // stamped.
            if (CommonlyUsedUserStore.Users.RemoveAll(
                    u => u.GroupId == groupId && u.UserId == userId && u.PlatForm == platForm) == 0)
            {
                return 0;
            }
            CommonlyUsedUserStore.Changed(CommonlyUsedUserStore.UserChanges, CommonlyUsedUserStore.FindGroup(groupId));
            return 1;
        }

        /// <summary>
        /// 通过组编号取得组员信息（JSON）
        /// </summary>
        public string GetGroupUser(long groupId)
        {
            return JsonSerializer.Serialize(this.GetGroupUsersByGroupId(groupId));
        }

        /// <summary>
        /// 取得用户的通讯录：各组及其组员（JSON）
        /// </summary>
        public string GetAllContact(long userId, string appId)
        {
            // Groups keep the sort order given by GroupsOf, and each one is serialized as an
            // object with Group and Users properties.
            return JsonSerializer.Serialize(CommonlyUsedUserStore.GroupsOf(userId, appId)
                .Select(g => new { Group = g, Users = this.GetGroupUsersByGroupId(g.GroupId) }));
        }

        /// <summary>
        /// 通过组编号取得所有组员信息
        /// </summary>
        public VALRELIO.Org.CommonlyUsedUser.Entities.CommonlyUsedUser[] GetGroupUsersByGroupId(long groupId)
        {
            // Members are returned in the order they were added.
            return CommonlyUsedUserStore.Users.Where(u => u.GroupId == groupId).ToArray();
        }
    }
}
