/*
 * Stores, lists and exports XML templates kept in the TEMPLATE table. Each method builds SQL text
 * and hands it, with Database.Connectionstring, to the inherited IxmeRia.Template helpers
 * SaveUpdateTempate, DeleteTemplate and GetTemplateData. Text values pass through EscapeSql before
 * being placed inside quotes, while the template bytes travel separately as the @BLOBData
 * placeholder together with the BLOBData array. GetTemplateDatabase reverses the save by writing a
 * stored template back out as a .xml file in the temp folder and returning its path.
 */
using System.Data;

namespace SolriMex
{
    public class Template : IxmeRia.Template
    {
        public bool SaveTemplate(string TemplateName, string CreationDate, string Comments, byte[] BLOBData)
        {
            // CreationDate is inserted as quoted text exactly as the caller formats it.
            string SQLString = @"INSERT INTO TEMPLATE(TEMPLATENAME,CREATIONDATE,COMMENTS,TEMPLATE) VALUES ('" + EscapeSql(TemplateName) + "','" + EscapeSql(CreationDate) + "','" + EscapeSql(Comments) + "',@BLOBData)";
            return (SaveUpdateTempate(global::SolriMex.Database.Connectionstring, SQLString, BLOBData));
        }

        public bool UpdateTemplate(long TemplateCode, string TemplateName, string Comments, byte[] BLOBData)
        {
            // CREATIONDATE is not in the SET list, so an update keeps the original creation date.
            string SQLString = @"UPDATE TEMPLATE SET TEMPLATENAME='" + EscapeSql(TemplateName) + "',TEMPLATE= @BLOBData,COMMENTS='" + EscapeSql(Comments) + "' WHERE TEMPLATECODE =" + TemplateCode;
            return (SaveUpdateTempate(global::SolriMex.Database.Connectionstring, SQLString, BLOBData));
        }

        public bool DeleteTemplate(long TemplateCode)
        {
            string SQLString = @"DELETE FROM TEMPLATE WHERE TEMPLATECODE=" + TemplateCode;
            return(DeleteTemplate(Database.Connectionstring,SQLString));
        }

        public DataTable GetTemplateData()
        {
            // The quoted aliases become the DataTable column names, e.g. "Template Name", so the
            // table can be shown as is.
            string SQLString="SELECT TEMPLATENAME AS \"Template Name\",CREATIONDATE AS \"Creation Date\",COMMENTS AS \"Comments\" FROM TEMPLATE";
            return(GetTemplateData(Database.Connectionstring,SQLString));
        }

        public bool CheckDuplicateTemplate(string TemplateName)
        {
            bool retVal=false;

            string SQLString="SELECT COUNT(*) FROM TEMPLATE WHERE TEMPLATENAME= '"+EscapeSql(TemplateName)+"'";
            DataTable dtTemplate=GetTemplateData(Database.Connectionstring,SQLString);
            // COUNT(*) returns exactly one row, so Rows[0][0] is safe to read here. For example,
            // two templates named "Invoice" give 2 and the method returns true.
            int iCount=System.Convert.ToInt32(dtTemplate.Rows[0][0].ToString());

            if(iCount !=0)
                retVal=true;
            else
                retVal=false;

            return (retVal);
        }

        public long GetTemplateCode(string TemplateName)
        {
            string SQLString="SELECT TEMPLATECODE FROM TEMPLATE WHERE TEMPLATENAME='"+EscapeSql(TemplateName)+"'";
            DataTable dtTemplate=GetTemplateData(Database.Connectionstring,SQLString);

             // Only the first matching row is used. When no template has this name, Rows[0] throws
             // instead of returning a code.
             return(System.Convert.ToInt64(dtTemplate.Rows[0][0].ToString()));

        }

        public string GetTemplateDatabase(long TemplateCode)
        {
            GeneralUtility objGeneralUtility = new GeneralUtility();

            string path="";
            string fileName="";

            string SQLString="SELECT TEMPLATE.TEMPLATENAME,TEMPLATE.TEMPLATE FROM TEMPLATE WHERE TEMPLATE.TEMPLATECODE="+TemplateCode;
            DataTable dtTemplate=GetTemplateData(Database.Connectionstring,SQLString);

            if(dtTemplate.Rows.Count>0)
            {
                // GetFileName strips any directory part from the stored name. For example, "a\b\c"
                // becomes "c", written as GetTempPath()+"c.xml".
                fileName = System.IO.Path.GetFileName(dtTemplate.Rows[0][0].ToString());

                byte [] bData;
                bData = (byte [])dtTemplate.Rows[0][1];

                // FileMode.Create overwrites an existing file of the same name, so repeated
                // exports of one template reuse the same path.
                using (System.IO.FileStream fStream = new System.IO.FileStream(objGeneralUtility.GetTempPath()+fileName+".xml", System.IO.FileMode.Create))
                {
                    fStream.Write(bData, 0, System.Convert.ToInt32(bData.Length));
                    fStream.Seek(0, System.IO.SeekOrigin.Begin);
                    fStream.Close();
                }

                path= objGeneralUtility.GetTempPath()+fileName+".xml";
            }
            else
            {
                path="";
            }

            return path;
        }

        private static string EscapeSql(string value)
        {
            // Doubles each single quote so the value stays inside its SQL string literal, e.g.
            // O'Neil becomes O''Neil; null is returned unchanged.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
