using MEDREC;

namespace unwG4GEe7Ctooi5i43
{
    /// <summary>
    /// The user's session record (ONLINEUSERS) and the quick templates (TEMPLATE).
    /// </summary>
    class NVKPhUXTB3tvNihTwo
    {
        private string connectionString = "";

        public NVKPhUXTB3tvNihTwo(string ConnectionString)
        {
            this.connectionString = ConnectionString;
        }

        /// <summary>
        /// Closes the user's session record.
        /// </summary>
        public bool oCgKU7Sxp(long userCode)
        {
            return new Database().UpdateDatabase("DELETE FROM ONLINEUSERS WHERE USERCODE=@p0", connectionString, userCode);
        }

        /// <summary>
        /// Deletes a quick template.
        /// </summary>
        public bool at1Bx5D95(long templateCode)
        {
            return new Database().UpdateDatabase("DELETE FROM TEMPLATE WHERE TEMPLATECODE=@p0", connectionString, templateCode);
        }
    }
}
