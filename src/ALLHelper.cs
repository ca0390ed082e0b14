namespace Avatar
{
    /// <summary>The state that every screen shares: the registration and the logged-in user.</summary>
    public static class ALLHelper
    {
        /// <summary>Whether the software is registered; only RegMachineHelper.CheckRegResult sets it.</summary>
        public static bool IsLoveDollars;
        public static User CurrentUser;
    }

    /// <summary>A row of the User table. Power "管理员" is the administrator, "操作员" the operator.</summary>
    public class User
    {
        public string Username, Password, Power;
    }
}
