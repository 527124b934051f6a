/*
 * Imports an uploaded Excel file into a SQL Server table named by the caller, using the
 * GrassDBconnstr connection string. PostFile saves the upload under ~/Upload/ with a time-stamped
 * name, then has ReadFile load the Sheet1 worksheet into a DataTable through the ACE OLE DB
 * provider. It then bulk-copies those rows to the server. ReadFile reports problems as a returned
 * string and deletes the saved file on success or failure. PostFile turns every outcome into an
 * anonymous object with success and message fields instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.IO;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Configuration;
using System.Web;
using System.Web.Http;

namespace SeedStore.Common
{
    /// <summary>
    /// 此类实现的是EXCEL相关操作
    /// </summary>
    public class ExcelHelper
    {
        /// <summary>
        /// Excel连接
        /// </summary>
        static string _connectStr = ConfigurationManager.ConnectionStrings["GrassDBconnstr"].ConnectionString;
        [HttpPost]
        public static object PostFile(string tableName)
        {
            try
            {
                HttpContext httpContext = HttpContext.Current;
                HttpRequest request = httpContext.Request;
                // Requires an active request carrying at least one file; otherwise this throws and
                // the outer catch returns a failure result.
                HttpPostedFile file = request.Files[0];
                string savePath = System.Web.HttpContext.Current.Server.MapPath("~/Upload/");

                //如果路过不存在则重新生成路径
                if (!Directory.Exists(savePath))
                {
                    Directory.CreateDirectory(savePath);
                }
                //上传文件，并返回文件路径

                string filePath = Path.GetFileName(file.FileName.Substring(file.FileName.LastIndexOf(@"\") + 1));
                // A name without a dot makes LastIndexOf return -1, so Substring throws and the
                // outer catch reports it.
                string fileSuffix = filePath.Substring(filePath.LastIndexOf("."));
                // Any suffix containing "xls" passes, so ".xls", ".xlsx" and ".xlsm" are all
                // accepted.
                if (fileSuffix.IndexOf("xls") < 0 && fileSuffix.IndexOf("xlsx") < 0)
                {
                    return new
                    {
                        success = false,
                        message = "导入文件类型不正确。"
                    };
                }
                filePath = filePath.Substring(0, filePath.LastIndexOf("."));
                // For "data.xlsx", the stored name becomes "data" plus a yyyyMMddHHmmss stamp, the
                // unpadded millisecond and ".xlsx".
                filePath = savePath + filePath + DateTime.Now.ToString("yyyyMMddHHmmss") + DateTime.Now.Millisecond + fileSuffix;

                request.Files[0].SaveAs(filePath);
                System.Data.DataTable dt = new DataTable();
                // ReadFile has already deleted the saved file by the time it returns.
                string error=ReadFile(filePath, ref dt);
                if(!string.IsNullOrEmpty(error))
                {
                    // Rethrowing sends read errors to the outer catch, so they share the "导入失败!"
                    // prefix.
                    throw new Exception(error);
                }
                // No ColumnMappings are set, so columns are matched by position: the sheet's
                // columns must line up with the destination table's.
                SqlBulkCopy bulkCopy = new SqlBulkCopy(_connectStr);
                bulkCopy.DestinationTableName = tableName;//根据类型设置要导入表的名称
                try
                {
                    bulkCopy.WriteToServer(dt);
                }
                catch (Exception ex)
                {
                    // The finally block still closes bulkCopy before this result is returned.
                    return new
                    {
                        success = false,
                        message = "导入失败!" + ex.Message
                    };
                }
                finally
                {
                    bulkCopy.Close();
                }
            }
            catch (Exception ex)
            {
                return new
                {
                    success = false,
                    message = "导入失败!" + ex.Message
                };
            }

            return new
            {
                success = true,
                message = "导入成功!" 
            };
           
        }


         /// <summary>
        /// 将excel中的数据导入到DataTable中
        /// </summary>
        /// <param name="filePath">excel文件路径</param>
        /// <param name="dtSource">读取到的数据</param>
        /// <returns>出错信息，成功时为空</returns>
        private static string  ReadFile(string filePath,ref System.Data.DataTable dtSource)
        {            
            // HDR=Yes takes the first row as column names, and IMEX=1 reads mixed-type columns as
            // text. Only a name ending in ".xlsx" selects the Excel 12.0 Xml format; anything else
            // uses Excel 8.0.
            string connectStrExcel = string.Format("Provider=Microsoft.Ace.OleDb.12.0;Data Source={0};Extended Properties='{1}; HDR=Yes; IMEX=1'",
                                     filePath, filePath.EndsWith(".xlsx") ? "Excel 12.0 Xml" : "Excel 8.0");
            //数据库连接
            OleDbConnection objConn = new OleDbConnection(connectStrExcel);
            
            try
            {

                // A freshly built connection is Closed, so this always opens it here.
                if (objConn.State == System.Data.ConnectionState.Broken || objConn.State == System.Data.ConnectionState.Closed)
                {
                    objConn.Open();
                }
                string sheetName = "Sheet1";
                string objSheetName = "";
                #region  //读取sheet工作薄的名称
                
                if (string.IsNullOrEmpty(sheetName))
                {
                    List<string> objSheetNameList = new List<string>();
                    System.Data.DataTable dtSheetName = new System.Data.DataTable();
                    dtSheetName = objConn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "Table" });
                    for (int i = 0; i < dtSheetName.Rows.Count; i++)
                    {
                        if (!dtSheetName.Rows[i]["TABLE_NAME"].ToString().Contains("_"))
                        {
                            objSheetNameList.Add(dtSheetName.Rows[i]["TABLE_NAME"].ToString());
                        }
                    }
                    objSheetName = objSheetNameList[0];
                }
                else
                {
                    // The provider exposes a worksheet as a table named with a trailing "$", e.g.
                    // "Sheet1$".
                    objSheetName = sheetName + "$";
                }
                #endregion//读取sheet工作薄的名称结束
                System.Data.DataSet ds = new System.Data.DataSet();
                string strExcel = string.Format("SELECT * FROM [{0}]",objSheetName);
                OleDbDataAdapter adapter = new OleDbDataAdapter(strExcel,objConn);
                // The table name passed to Fill labels the result; ds.Tables[0] then picks that
                // same single table.
                adapter.Fill(ds, "建模数据");
                dtSource = ds.Tables[0];
                
            }
            catch (Exception ex)
            {
                // The finally block still runs, closing the connection and deleting the file.
                return "读取文件数据时出错:" + ex.Message;
            }
            finally
            {
                // 释放资源
                objConn.Close();
                //删除文件。
                try
                {
                    // Errors during deletion are swallowed, so cleanup never replaces the read
                    // result.
                    FileInfo file = new FileInfo(filePath);
                    file.Delete();
                }
                catch 
                {
                    
                }
            }
            // An empty string signals success to PostFile's IsNullOrEmpty check.
            return "";
        }           
    }
}
