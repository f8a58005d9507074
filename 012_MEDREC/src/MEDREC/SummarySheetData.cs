namespace MEDREC
{
    /// <summary>
    /// The user's session record (ONLINEUSERS) and the quick templates (TEMPLATE).
    /// </summary>
    class SummarySheetData
    {
        private string connectionString = "";

        public SummarySheetData(string ConnectionString)
        {
            this.connectionString = ConnectionString;
        }

        /// <summary>
        /// Closes the user's session record.
        /// </summary>
        public bool CloseUserSession(long userCode)
        {
            return new Database().UpdateDatabase("DELETE FROM ONLINEUSERS WHERE USERCODE=@p0", connectionString, userCode);
        }

        /// <summary>
        /// Deletes a quick template.
        /// </summary>
        public bool DeleteTemplate(long templateCode)
        {
            return new Database().UpdateDatabase("DELETE FROM TEMPLATE WHERE TEMPLATECODE=@p0", connectionString, templateCode);
        }
    }
}
