/*
 * Holds every group, member and change time in static lists and dictionaries that the four
 * services share, so the data lasts only as long as the process. Services write to the lists
 * directly and then call Changed. The two change services read those stamps back as text through
 * ChangeTime.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using VALRELIO.Org.CommonlyUsedUser.Entities;

namespace VALRELIO.Org.CommonlyUsedUser.Services
{
    /// <summary>
    /// 进程内的数据存储，四个Service共用
    /// </summary>
    public static class CommonlyUsedUserStore
    {
        /// <summary>
        /// 所有组
        /// </summary>
        public static readonly List<CommonlyUsedUserGroup> Groups = new List<CommonlyUsedUserGroup>();

        /// <summary>
        /// 所有组员
        /// </summary>
        public static readonly List<VALRELIO.Org.CommonlyUsedUser.Entities.CommonlyUsedUser> Users =
            new List<VALRELIO.Org.CommonlyUsedUser.Entities.CommonlyUsedUser>();

        /// <summary>
        /// 组变更时间（按所有者与应用程序）
        /// </summary>
        public static readonly Dictionary<(long, string), DateTime> GroupChanges = new Dictionary<(long, string), DateTime>();

        /// <summary>
        /// 组员变更时间（按所有者与应用程序）
        /// </summary>
        public static readonly Dictionary<(long, string), DateTime> UserChanges = new Dictionary<(long, string), DateTime>();

        /// <summary>
        /// 最后分配的组编号
        /// </summary>
        public static int LastGroupId;

        /// <summary>
        /// 取得组，没有时返回null
        /// </summary>
        public static CommonlyUsedUserGroup FindGroup(long groupId)
        {
            // Group numbers come from the increasing counter, so the first match is the only one.
            return Groups.FirstOrDefault(g => g.GroupId == groupId);
        }

        /// <summary>
        /// 取得所有者在应用程序中的组，按排序号排列
        /// </summary>
        public static CommonlyUsedUserGroup[] GroupsOf(long userId, string appId)
        {
            // OrderBy is stable, so groups with equal sort numbers keep the order they were added
            // in. For example, A with 3 and B with 2 come out as B, A.
            return Groups.Where(g => g.UserId == userId && g.AppId == appId).OrderBy(g => g.DispOrder).ToArray();
        }

        /// <summary>
        /// 记录组的所有者与应用程序的变更时间
        /// </summary>
        public static void Changed(Dictionary<(long, string), DateTime> changes, CommonlyUsedUserGroup group)
        {
            // Each write overwrites the previous stamp for the same owner and app, using local
            // time.
            changes[(group.UserId, group.AppId)] = DateTime.Now;
        }

        /// <summary>
        /// 取得变更时间，没有记录时返回空字符串
        /// </summary>
        public static string ChangeTime(Dictionary<(long, string), DateTime> changes, long userId, string appId)
        {
            // The invariant culture keeps the separators fixed, and the fff part gives millisecond
            // precision. A key that was never stamped gives "".
            return changes.TryGetValue((userId, appId), out DateTime time)
                ? time.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture)
                : "";
        }
    }
}
