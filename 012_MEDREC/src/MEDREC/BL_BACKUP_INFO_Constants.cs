/*
 * Holds six shared string values, each set once during type initialization by passing an encoded
 * literal to StringDecoder.DecodeUnicodeBase64.
 */
namespace MEDREC
{
    public class BL_BACKUP_INFO_Constants
    {
        /// <summary>
        /// These fields are static but not readonly, so any code can reassign one, and every later
        /// reader then sees the new value.
        /// </summary>
        public static string BACKUPINFO = StringDecoder.DecodeUnicodeBase64("QgBBAEMASwBVAFAASQBOAEYATwA=");

        public static string WEEKOFDAY = StringDecoder.DecodeUnicodeBase64("VwBFAEUASwBPAEYARABBAFkA");

        public static string TIMEOFBACKUP = StringDecoder.DecodeUnicodeBase64("VABJAE0ARQBPAEYAQgBBAEMASwBVAFAA");

        public static string LOCATION = StringDecoder.DecodeUnicodeBase64("TABPAEMAQQBUAEkATwBOAA==");

        public static string BACKUPSTOREDATE = StringDecoder.DecodeUnicodeBase64("QgBBAEMASwBVAFAAUwBUAE8AUgBFAEQAQQBUAEUA");

        public static string TAKEBACKUP = StringDecoder.DecodeUnicodeBase64("VABBAEsARQBCAEEAQwBLAFUAUAA=");
    }
}
