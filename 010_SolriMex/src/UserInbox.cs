namespace SolriMex
{
    // SolriMex's inbox is JalleVel's, over SolriMex's own connection.
    public class UserInbox : JalleVel.UserInbox
    {
        public UserInbox() : base(Database.Connectionstring)
        {
        }
    }
}
