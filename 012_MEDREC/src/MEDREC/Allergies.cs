/*
 * Deletes allergy rows through Database, using the connection string of the given session.
 */
namespace MEDREC
{
    /// <summary>
    /// A patient's allergy entries (table PATIENTALLERGY).
    /// </summary>
    public class Allergies
    {
        private readonly UserContext session;

        public Allergies(UserContext session)
        {
            this.session = session;
        }

        public bool Delete_AllergyDetails(long allergyID)
        {
            // True means the DELETE ran without error, even when no row had that ID.
            return new Database().UpdateDatabase("DELETE FROM PATIENTALLERGY WHERE ALLERGYID=@p0", session.ConnectionString, allergyID);
        }
    }
}
