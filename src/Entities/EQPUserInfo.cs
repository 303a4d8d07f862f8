namespace Garretor.Middleware.Entities
{
    public class EQPUserInfo: BaseInfo  
    {
        /// <summary>
        /// 用户名 场内码
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 权限：Admin，User
        /// </summary>
        public string Role { get; set; }
        /// <summary>
        /// 用户是否登录
        /// </summary>
        public bool IsLogin { get; set; }

        /// <summary>
        /// True in Auto mode, the same flag the OnOperationModeChanged event carries.
        /// </summary>
        public bool Auto { get; set; }
    }
}
