/*
 * Exercises the group and member operations through the classes of the Action namespace, which all
 * share one static store. Tests run one at a time so they don't interleave on that state, and each
 * test uses its own owner number so groups from other tests stay out of its queries. Group numbers
 * are only compared relative to each other, because the counter depends on how many groups ran
 * before.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.Json;
using VALRELIO.Org.CommonlyUsedUser.Action;
using VALRELIO.Org.CommonlyUsedUser.Entities;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VALRELIO.Org.CommonlyUsedUser.Tests
{
    /// <summary>
    /// 通过Action测试各项操作；每个测试使用自己的用户编号
    /// </summary>
    public class ActionTests
    {
        /// <summary>
        /// 操作组的Action
        /// </summary>
        private readonly CommonlyUsedUserGroupService groups = new CommonlyUsedUserGroupService();

        /// <summary>
        /// 操作组员的Action
        /// </summary>
        private readonly CommonlyUsedUserService users = new CommonlyUsedUserService();

        /// <summary>
        /// 追加上级为0的组
        /// </summary>
        private int AddGroup(long userId, string appId, string groupName)
        {
            // Adds a top-level group (parent 0, node type 1) and ignores the sort number passed
            // back through the ref argument.
            long dispOrder = 0;
            return this.groups.AddGroup(userId, appId, groupName, 0, 1, ref dispOrder);
        }

        /// <summary>
        /// A and B are the first top-level groups of owner 101 in "app", so they get 1 and 2. C is
        /// the first child of A, so it gets 1.
        /// </summary>
        [Fact]
        public void AddGroup_ReturnsNewIdAndNextSortNumberUnderTheSameParent()
        {
            long first = 0, second = 0, child = 0;
            int id = this.groups.AddGroup(101, "app", "A", 0, 1, ref first);
            int next = this.groups.AddGroup(101, "app", "B", 0, 1, ref second);
            this.groups.AddGroup(101, "app", "C", id, 1, ref child);
            // Exact numbers depend on earlier tests, so only positivity and growth are checked.
            Assert.True(id > 0 && next > id);
            Assert.Equal((1L, 2L, 1L), (first, second, child));
        }

        [Fact]
        public void ModGroup_SetsNameParentAndSortNumber()
        {
            int id = this.AddGroup(102, "app", "A");
            Assert.Equal(id, this.groups.ModGroup(id, "B", 5, 9));
            // Assert.Single also proves the edit did not add a second group for owner 102.
            CommonlyUsedUserGroup group = Assert.Single(this.groups.GetGroupsByUserId(102));
            Assert.Equal(("B", 5L, 9L), (group.GroupName, group.ParentId, group.DispOrder));
        }

        [Fact]
        public void DelGroup_RemovesTheGroupAndItsMembers()
        {
            int id = this.AddGroup(103, "app", "A");
            this.users.AddGroupUser(id, 7, 0);
            Assert.Equal(id, this.groups.DelGroup(id));
            Assert.Empty(this.groups.GetGroupsByUserId(103));
            // Querying by the old number shows the members went with the group.
            Assert.Empty(this.users.GetGroupUsersByGroupId(id));
        }

        [Fact]
        public void GetGroupInfo_ListsTheOwnersGroupsOfTheAppBySortNumber()
        {
            int id = this.AddGroup(104, "app", "A");
            this.AddGroup(104, "app", "B");
            this.AddGroup(104, "other", "C");
            // A moves to 3 while B keeps 2, so the listing is B then A, and the group in "other"
            // is left out.
            this.groups.ModGroup(id, "A", 0, 3);
            CommonlyUsedUserGroup[] info = JsonSerializer.Deserialize<CommonlyUsedUserGroup[]>(this.groups.GetGroupInfo(104, "app"));
            Assert.Equal(new[] { "B", "A" }, info.Select(g => g.GroupName));
            // An app with no groups gives an empty JSON array.
            Assert.Equal("[]", this.groups.GetGroupInfo(104, "none"));
        }

        [Fact]
        public void GetGroupsByUserId_ReturnsTheUsersGroupsOfEveryApp()
        {
            this.AddGroup(105, "app", "A");
            this.AddGroup(105, "other", "B");
            this.AddGroup(1050, "app", "C");
            // Owner 1050 is excluded because owners must match exactly, and groups from every app
            // are listed in the order they were added.
            Assert.Equal(new[] { "A", "B" }, this.groups.GetGroupsByUserId(105).Select(g => g.GroupName));
        }

        [Fact]
        public void AddGroupUser_AddsTheMember()
        {
            int id = this.AddGroup(106, "app", "A");
            Assert.Equal(1, this.users.AddGroupUser(id, 7, 2));
            Entities.CommonlyUsedUser member = Assert.Single(this.users.GetGroupUsersByGroupId(id));
            Assert.Equal((7L, 2L), (member.UserId, member.PlatForm));
        }

        [Fact]
        public void DelGroupUser_RemovesOnlyTheMemberOfAllThreeKeys()
        {
            int id = this.AddGroup(107, "app", "A");
            // The two members differ only by platform.
            this.users.AddGroupUser(id, 7, 1);
            this.users.AddGroupUser(id, 7, 2);
            Assert.Equal(1, this.users.DelGroupUser(id, 7, 1));
            // Only the platform 1 member is removed.
            Assert.Equal(2, Assert.Single(this.users.GetGroupUsersByGroupId(id)).PlatForm);
        }

        [Fact]
        public void GetGroupUser_ReturnsTheMembersAsJson()
        {
            int id = this.AddGroup(108, "app", "A");
            this.users.AddGroupUser(id, 7, 2);
            Entities.CommonlyUsedUser member = Assert.Single(
                JsonSerializer.Deserialize<Entities.CommonlyUsedUser[]>(this.users.GetGroupUser(id)));
            // Default JSON property names match the entity's, so the output deserializes without
            // options.
            Assert.Equal((id, 7L, 2L), (member.GroupId, member.UserId, member.PlatForm));
        }

        [Fact]
        public void GetAllContact_ListsEachGroupWithItsMembers()
        {
            int id = this.AddGroup(109, "app", "A");
            this.AddGroup(109, "app", "B");
            this.users.AddGroupUser(id, 7, 0);
            // A and B have sort numbers 1 and 2, so A comes first, and B's Users is an empty
            // array.
            JsonElement contact = JsonDocument.Parse(this.users.GetAllContact(109, "app")).RootElement;
            Assert.Equal("A", contact[0].GetProperty("Group").GetProperty("GroupName").GetString());
            Assert.Equal(7, contact[0].GetProperty("Users")[0].GetProperty("UserId").GetInt64());
            Assert.Equal(0, contact[1].GetProperty("Users").GetArrayLength());
        }

        [Fact]
        public void GetGroupUsersByGroupId_ReturnsOnlyThatGroupsMembers()
        {
            int id = this.AddGroup(110, "app", "A");
            int other = this.AddGroup(110, "app", "B");
            this.users.AddGroupUser(id, 7, 0);
            this.users.AddGroupUser(other, 8, 0);
            Assert.Equal(7, Assert.Single(this.users.GetGroupUsersByGroupId(id)).UserId);
        }

        [Fact]
        public void GetGroupChg_ReturnsTheTimeOfTheLastGroupChange()
        {
            CommonlyUsedUserGroupChangeService changes = new CommonlyUsedUserGroupChangeService();
            // Before any write for owner 111 there is no stamp, so the result is "".
            Assert.Equal("", changes.GetGroupChg(111, "app"));
            this.AddGroup(111, "app", "A");
            AssertRecent(changes.GetGroupChg(111, "app"));
        }

        [Fact]
        public void GetGroupUsrChg_ReturnsTheTimeOfTheLastMemberChange()
        {
            CommonlyUsedUserChangeService changes = new CommonlyUsedUserChangeService();
            int id = this.AddGroup(112, "app", "A");
            // Adding the group stamps only the group time, so the member time is still empty here.
            Assert.Equal("", changes.GetGroupUsrChg(112, "app"));
            this.users.AddGroupUser(id, 7, 0);
            AssertRecent(changes.GetGroupUsrChg(112, "app"));
        }

        [Fact]
        public void MissingGroupsAndMembers_ReturnZeroAndChangeNothing()
        {
            int id = this.AddGroup(113, "app", "A");
            // A group number with no group makes ModGroup, DelGroup and AddGroupUser return 0.
            Assert.Equal(0, this.groups.ModGroup(999999, "X", 0, 1));
            Assert.Equal(0, this.groups.DelGroup(999999));
            Assert.Equal(0, this.users.AddGroupUser(999999, 7, 0));
            Assert.Equal(1, this.users.AddGroupUser(id, 7, 0));
            // Adding the same group, user and platform a second time returns 0.
            Assert.Equal(0, this.users.AddGroupUser(id, 7, 0));
            Assert.Equal(0, this.users.DelGroupUser(id, 8, 0));
            // After the failed calls the member and the group are both still there, unchanged.
            Assert.Single(this.users.GetGroupUsersByGroupId(id));
            Assert.Equal("A", Assert.Single(this.groups.GetGroupsByUserId(113)).GroupName);
        }

        /// <summary>
        /// 断言变更时间的格式，且是刚才的时间
        /// </summary>
        private static void AssertRecent(string time)
        {
            // ParseExact throws on any other format, which fails the test.
            DateTime parsed = DateTime.ParseExact(time, "yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
            // Duration takes the absolute gap, so the one-minute window works on either side of
            // now.
            Assert.True((DateTime.Now - parsed).Duration() < TimeSpan.FromMinutes(1));
        }
    }
}
