/*
 * Reads and updates password and inactivity settings kept in a SETTINGS table, sending SQL text
 * with Database.Connectionstring to IxmeRia.Settings. Each property getter runs its own query
 * every time it is read, so nothing is cached, and each reads only Rows[0] of its column.
 * SaveSettingData writes all five columns in one UPDATE with no WHERE clause, so it applies to
 * every row of the table, and GetSettingData returns the whole table in one query.
 */
using System;
using System.Data;
using IxmeRia;
using io = System.IO;
using RemoteDateTime;

namespace SolriMex
{
    public class Settings
    {
        private String connectionstring="";
        /// <summary>
        /// These two fields keep the last value produced by the matching boolean getters and are
        /// overwritten on each read.
        /// </summary>
        private bool bforce_Pass_change_in_firstLogin=false;
        private bool bfirst_pass_char_capital=false;

        
        /// <summary>
        /// Write-only property; it has no getter.
        /// </summary>
        public String setConnectionstring
        {
            set
            {
                this.connectionstring = value;
            }

        }
        /// <summary>
        /// Converts the first row's cell through its string form; a DBNull cell becomes an empty
        /// string, which Convert.ToInt32 rejects with a FormatException.
        /// </summary>
        public int MinPasswordLength
        {
            get
            {
                String query="SELECT PASSWORDLENGTH FROM SETTINGS";
                IxmeRia.Settings setting = new IxmeRia.Settings();
                DataTable minpassldt = setting.GetMelmezaSettings(Database.Connectionstring, query);
                return Convert.ToInt32(minpassldt.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// Read the same way as MinPasswordLength, one query per access.
        /// </summary>
        public int passwordLife
        {
            get
            {
                String query = "SELECT PASSWORDLIFE FROM SETTINGS";
                IxmeRia.Settings setting = new IxmeRia.Settings();
                DataTable minpassldt = setting.GetMelmezaSettings(Database.Connectionstring, query);
                return Convert.ToInt32(minpassldt.Rows[0][0].ToString());
            }
        }

        public int InactiveTime
        {
            get
            {
                String query = "SELECT SOFTWAREINACTIVETIMELIMIT FROM SETTINGS";
                IxmeRia.Settings setting = new IxmeRia.Settings();
                DataTable minpassldt = setting.GetMelmezaSettings(Database.Connectionstring, query);
                return Convert.ToInt32(minpassldt.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// Maps the stored integer to bool: 0 gives false, any other value such as 1 or -1 gives
        /// true, and the result is also kept in bforce_Pass_change_in_firstLogin.
        /// </summary>
        public bool Changepasswordatfirstlogin
        {
            get
            {
                String query = "SELECT FORCEPASSWORDCHANGEATFIRSTLOGIN FROM SETTINGS";
                IxmeRia.Settings setting = new IxmeRia.Settings();
                DataTable minpassldt = setting.GetMelmezaSettings(Database.Connectionstring, query);
                int iout = Convert.ToInt32(minpassldt.Rows[0][0].ToString());
                if (iout == 0)
                    bforce_Pass_change_in_firstLogin = false;
                else
                    bforce_Pass_change_in_firstLogin = true;
                return bforce_Pass_change_in_firstLogin;
            }
        }


        /// <summary>
        /// Same 0 or non-zero mapping, applied to REQFIRSTCHARCAPITALINPASSWORD and stored in
        /// bfirst_pass_char_capital.
        /// </summary>
        public bool FirstPasswordCharacterasCapital
        {
            get
            {
                String query = "SELECT REQFIRSTCHARCAPITALINPASSWORD FROM SETTINGS";
                IxmeRia.Settings setting = new IxmeRia.Settings();
                DataTable minpassldt = setting.GetMelmezaSettings(Database.Connectionstring, query);
                int iout = Convert.ToInt32(minpassldt.Rows[0][0].ToString());
                if (iout == 0)
                    bfirst_pass_char_capital = false;
                else
                    bfirst_pass_char_capital = true;
                return bfirst_pass_char_capital;
            }
        }

        /// <summary>
        /// The two flags arrive as ints and are written as given, which the getters read back as 0
        /// for false and anything else for true, e.g. (8, 30, 15, 1, 0) sets length 8, life 30,
        /// inactive limit 15, forced change on and capital first letter off.
        /// </summary>
        public bool SaveSettingData(int ipassLength, int ipassLife, int iInactivetime, int bpasswordChangeinFirstLogin,int bfirstpasswordCapital)
        {
            IxmeRia.Settings setting = new IxmeRia.Settings();
            String setquery = "UPDATE SETTINGS SET PASSWORDLENGTH=" +ipassLength + ",PASSWORDLIFE="+ipassLife
                +",SOFTWAREINACTIVETIMELIMIT="+iInactivetime+",FORCEPASSWORDCHANGEATFIRSTLOGIN="+bpasswordChangeinFirstLogin
                +",REQFIRSTCHARCAPITALINPASSWORD="+bfirstpasswordCapital;
            return setting.SetMelmezaSettings(Database.Connectionstring, setquery);
        }

        /// <summary>
        /// Returns every column of SETTINGS, so a caller can load all values with one query instead
        /// of five property reads.
        /// </summary>
        public DataTable GetSettingData()
        {
            String setquery = "SELECT * FROM SETTINGS";
            IxmeRia.Settings setting = new IxmeRia.Settings();
            return setting.GetMelmezaSettings(Database.Connectionstring, setquery);
        }

        
    }
}
