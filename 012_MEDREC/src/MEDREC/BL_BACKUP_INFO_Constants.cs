namespace MEDREC
{
    /// <summary>
    /// Table and column names for backup settings, each set from b.n when the class first loads.
    /// </summary>
    public class BL_BACKUP_INFO_Constants
    {
        /// <summary>
        /// Table name; the fields below name its columns.
        /// </summary>
        public static string BACKUPINFO = b.n("QgBBAEMASwBVAFAASQBOAEYATwA=");

        public static string WEEKOFDAY = b.n("VwBFAEUASwBPAEYARABBAFkA");

        public static string TIMEOFBACKUP = b.n("VABJAE0ARQBPAEYAQgBBAEMASwBVAFAA");

        public static string LOCATION = b.n("TABPAEMAQQBUAEkATwBOAA==");

        public static string BACKUPSTOREDATE = b.n("QgBBAEMASwBVAFAAUwBUAE8AUgBFAEQAQQBUAEUA");

        public static string TAKEBACKUP = b.n("VABBAEsARQBCAEEAQwBLAFUAUAA=");
    }
}
