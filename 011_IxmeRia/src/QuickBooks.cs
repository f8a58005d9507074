/*
 * Wraps Firebird access for accounting records; each method opens its own connection from the
 * given string and closes it in finally. It runs caller-supplied statements, table queries,
 * single-value queries and statements that carry one binary document. Failures show up only
 * through the return value.
 */
namespace IxmeRia
{
    using FirebirdSql.Data.FirebirdClient;
    using System;
    using System.Data;

    public class QuickBooks
    {
        /// <summary>
        /// Returns true whenever ExecuteNonQuery finishes, so an UPDATE or DELETE that matches no
        /// rows still reports success.
        /// </summary>
        public bool QBSaveUpdateDelete(string ConnectionString, string Query)
        {
            bool flag = false;
            FbConnection connection = new FbConnection();
            connection.ConnectionString = ConnectionString;
            try
            {
                connection.Open();
                new FbCommand(Query, connection).ExecuteNonQuery();
                flag = true;
            }
            catch
            {
                flag = false;
            }
            finally
            {
                connection.Close();
            }
            return flag;
        }

        public DataTable GetQBData(string ConnectionString, string Query)
        {
            DataSet dataSet = new DataSet();
            FbConnection connection = new FbConnection();
            connection.ConnectionString = ConnectionString;
            try
            {
                connection.Open();
                new FbDataAdapter(Query, connection).Fill(dataSet);
            }
            catch
            {
                dataSet = null;
            }
            finally
            {
                connection.Close();
            }
            // The indexing happens outside the try, so a statement that produces no result table
            // makes Tables[0] throw to the caller instead of returning null.
            return dataSet == null ? null : dataSet.Tables[0];
        }

        public object GetScalarvalue(string ConnectionString, string Query)
        {
            object obj2 = new object();
            FbConnection connection = new FbConnection();
            connection.ConnectionString = ConnectionString;
            try
            {
                connection.Open();
                // ExecuteScalar returns the first column of the first row. A query with no rows
                // also gives null, the same value as a failure, and a SQL NULL comes back as
                // DBNull.Value.
                obj2 = new FbCommand(Query, connection).ExecuteScalar();
            }
            catch
            {
                obj2 = null;
            }
            finally
            {
                connection.Close();
            }
            return obj2;
        }

        public bool SaveUpdateInvoiceMaster(string ConnectionString, string Query, byte[] DocData)
        {
            bool flag = false;
            FbConnection connection = new FbConnection();
            connection.ConnectionString = ConnectionString;
            try
            {
                connection.Open();
                FbCommand command = new FbCommand(Query, connection);
                // The SQL in Query must refer to a parameter named @InvoiceDoc; the byte array is
                // sent as a binary parameter, so the document content never becomes part of the
                // SQL text.
                command.Parameters.Add("@InvoiceDoc", FbDbType.Binary).Value = DocData;
                command.ExecuteNonQuery();
                flag = true;
            }
            catch
            {
                flag = false;
            }
            finally
            {
                connection.Close();
            }
            return flag;
        }

        public bool SaveUpdateBillMaster(string ConnectionString, string Query, byte[] DocData)
        {
            bool flag = false;
            FbConnection connection = new FbConnection();
            connection.ConnectionString = ConnectionString;
            try
            {
                connection.Open();
                FbCommand command = new FbCommand(Query, connection);
                // Follows the same pattern as the invoice save, but the statement must name its
                // parameter @BillDoc.
                command.Parameters.Add("@BillDoc", FbDbType.Binary).Value = DocData;
                command.ExecuteNonQuery();
                flag = true;
            }
            catch
            {
                flag = false;
            }
            finally
            {
                connection.Close();
            }
            return flag;
        }

        public bool CheckforQuickzoUpdate(string ConnectionString)
        {
            bool flag = false;
            FbConnection connection = new FbConnection(ConnectionString);
            try
            {
                connection.Open();
                // Lists user-defined tables only: a system flag of 0 leaves out Firebird's own
                // catalogue relations, and a null view BLR leaves out views.
                string selectCommandText = "SELECT RDB$RELATION_NAME FROM RDB$RELATIONS WHERE RDB$SYSTEM_FLAG = 0 AND RDB$VIEW_BLR IS NULL";
                DataSet dataSet = new DataSet();
                new FbDataAdapter(selectCommandText, connection).Fill(dataSet);
                DataTable table1 = dataSet.Tables[0];
                for (int i = 0; i < table1.Rows.Count; i++)
                {
                    // Catalogue relation names come back padded with spaces, hence the Trim, and
                    // the match is exact and case-sensitive. For example, a row holding WFRULE
                    // plus padding trims to WFRULE and sets the flag, and later rows cannot clear
                    // it.
                    if ((!(table1.Rows[i][0].ToString().Trim() == "WFRULE") && !(table1.Rows[i][0].ToString().Trim() == "FILEDINVOICE")) && !(table1.Rows[i][0].ToString().Trim() == "INVOICEMASTER"))
                    {
                        continue;
                    }
                    flag = true;
                }
                connection.Close();
            }
            catch
            {
            }
            finally
            {
                connection.Close();
            }
            return flag;
        }
    }
}
