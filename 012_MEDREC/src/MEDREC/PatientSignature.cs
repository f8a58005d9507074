using System.Data;

namespace MEDREC
{
    /// <summary>
    /// The patient's signature image (PATIENTSIGNATURE).
    /// </summary>
    class PatientSignature
    {
        private string connectionString = "";

        public PatientSignature(string ConnectionString)
        {
            this.connectionString = ConnectionString;
        }

        /// <summary>
        /// Reads the stored signature; null when there is none.
        /// </summary>
        public byte[] GetSignature(long patientID)
        {
            DataTable table = new Database().getData("SELECT SIGNATURE FROM PATIENTSIGNATURE WHERE PATIENTID=@p0", connectionString, patientID);
            return (table != null && table.Rows.Count > 0) ? table.Rows[0][0] as byte[] : null;
        }

        /// <summary>
        /// Stores or replaces the signature.
        /// </summary>
        public bool SaveSignature(long patientID, byte[] signature)
        {
            return new Database().UpdateDatabase("UPDATE OR INSERT INTO PATIENTSIGNATURE (PATIENTID, SIGNATURE) VALUES (@p0, @p1) MATCHING (PATIENTID)", connectionString, patientID, signature);
        }
    }
}
