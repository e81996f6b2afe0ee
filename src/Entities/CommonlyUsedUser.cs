namespace VALRELIO.Org.CommonlyUsedUser.Entities
{
    /// <summary>
    /// 组员
    /// </summary>
    public class CommonlyUsedUser
    {
        /// <summary>
        /// 组编号
        /// </summary>
        public long GroupId { get; set; }

        /// <summary>
        /// 用户编号
        /// </summary>
        public long UserId { get; set; }

        /// <summary>
        /// platForm
        /// </summary>
        public long PlatForm { get; set; }
    }
}
