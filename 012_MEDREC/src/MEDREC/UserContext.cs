namespace MEDREC
{
    /// <summary>
    /// The signed-in user's session: the database connection and the user.
    /// </summary>
    public class UserContext
    {
        public string ConnectionString;
        public string USERNAME;
        public long USERCODE;
    }
}
