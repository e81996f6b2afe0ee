namespace VALRELIO.Org.CommonlyUsedUser.Entities
{
    /// <summary>
    /// 常用联系人组
    /// </summary>
    public class CommonlyUsedUserGroup
    {
        /// <summary>
        /// 组编号
        /// </summary>
        public long GroupId { get; set; }

        /// <summary>
        /// 用户编号（组的所有者）
        /// </summary>
        public long UserId { get; set; }

        /// <summary>
        /// 应用程序编号
        /// </summary>
        public string AppId { get; set; }

        /// <summary>
        /// 组名称
        /// </summary>
        public string GroupName { get; set; }

        /// <summary>
        /// 上级组编号
        /// </summary>
        public long ParentId { get; set; }

        /// <summary>
        /// 节点类型
        /// </summary>
        public long NodeType { get; set; }

        /// <summary>
        /// 排序、序号
        /// </summary>
        public long DispOrder { get; set; }
    }
}
