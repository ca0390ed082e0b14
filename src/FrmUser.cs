/*
 * Edits the User table through FrmGrid; the third header names the two Power values.
 */
namespace Avatar
{
    public class FrmUser : FrmGrid
    {
        public FrmUser() : base("User", "用户管理", "用户名", "密码", "权限(管理员/操作员)") { }
    }
}
