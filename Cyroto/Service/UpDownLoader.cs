/*
 * Copies table rows between the local database, a remote server and package files in batches of
 * NumPerTime rows, and checks each written batch by reading it back. Each public transfer method
 * logs in if it needs the remote side, raises BeforeDo, runs a private worker of the same name per
 * table, logs a result line per table and raises TransferFinished. Unless NotCareVersion is set,
 * the workers drop rows whose SCAP is not higher than the target's or whose target SCCT is 64.
 * Export nests one package per table inside an outer package with a fixed-name .inf table list,
 * and the file-based methods read that layout back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.InteropServices;

using System.Data;
using Cyroto.Interfaces.Interfaces;
using Cyroto.Common.Encoder;
using Cyroto.Client;
using Cyroto.Client.BizUIS.Classes;
using Cyroto.Common.ContextCache;
using System.Security.AccessControl;
using ClientLoginInfo = Cyroto.Common.ContextCache.ClientLoginInfos.ClientLoginInfo;

namespace Cyroto.Service
{

    /// <summary>
    /// Holds only per-instance settings (batch size and the relogin flag) and event registrations.
    /// Login status lives in the shared ClientLoginInfo.HaveLogin, so an instance with ReLoadUser
    /// false relies on a login that an earlier call made. The transfer methods block until they
    /// finish and raise their events synchronously on the calling thread.
    /// </summary>
    public class UpDownLoader
    {
        /// <summary>
        /// Default true: every public remote transfer logs in again. When false, the login runs
        /// only while ClientLoginInfo.HaveLogin is false, and a successful login then sets that
        /// flag.
        /// </summary>
        private bool _ReLoad =true;

        /// <summary>
        /// One list stores the delegates of every event below. Each event is keyed by one of the
        /// object fields that follow, and raising an event looks that key up and invokes whatever
        /// delegate chain is stored under it.
        /// </summary>
        private EventHandlerList Events = new EventHandlerList();
        /// <summary>
        /// Keys are matched by reference, so each field must hold its own object instance, or two
        /// events would share handlers. In order, the seven keys serve Progressing,
        /// OuterProgressing, TransferError, TransferFinished, TransferBeforeExcute,
        /// TransferAfterExcute and BeforeDo.
        /// </summary>
        private Object ProgressingHandlerObj = new object();
        private Object OuterProgressingObj = new object();
        private Object TransferErrorObj = new object();
        private Object TransferFinishedObj = new object();
        private Object TransferBeforeExcuteObj = new object();
        private Object TransferAfterExcuteObj = new object();
        private Object BeforeDoObj = new object();
        /// <summary>
        /// 每次处理的条数，不能超过500条。
        /// </summary>
        private int _NumPerTime = 100;
        


        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public UpDownLoader()
        {

        }
        #endregion

        #region 属性


        /// <summary>
        /// 每次处理的条数，不能超过500条。
        /// </summary>
        public int NumPerTime
        {
            get { return _NumPerTime; }
            set
            {
                // Values above 500 are clamped rather than rejected: setting 800 stores 500, and
                // setting 250 stores 250. Every worker divides its row count by this value to get
                // its batch count, and it also caps the number of OR terms in each batch's WHERE
                // clause.
                if (value > 500)
                {
                    _NumPerTime = 500;
                }
                else
                {
                    _NumPerTime = value;
                }
            }
        }
        #endregion

        #region 上传


        /// <summary>
        /// 上传指定文件的数据
        /// </summary>
        /// <param name="FileName">文件名称，包含对应的扩展名</param>
        /// <returns></returns>
        private int UpLoadFromFile(string FileName, List<string> LongDataColumns, bool NotCareVersion)
        {
            
            // Pushes the rows of one per-table package, the file built by the private
            // ExportDataToFile, to the remote server. Returns 0 when the file is missing or holds
            // no rows, and -1 when the DataSet cannot be read or an exception escapes. Returns the
            // summed negative error count when batches fail, and 1 otherwise. LongDataColumns
            // names the columns whose content travels as separate files inside the package.
            try
            {
                // A missing file yields 0, which the public caller logs as success, not failure.
                if (!System.IO.File.Exists(FileName))
                {
                    return 0;
                }
                //表名：文件名去掉目录和扩展名
                int intDivIndex = FileName.LastIndexOf(@".");
                // The table name is the file name without its folder and extension. For example,
                // C:\app\temp\<guid>\Orders.tbl becomes C:\app\temp\<guid>\Orders after the first
                // cut and Orders after the second. That name locates the inner .tbl and is used in
                // every SQL text below.
                string tableName = FileName.Substring(0, intDivIndex);
                intDivIndex = tableName.LastIndexOf(@"\");
                tableName = tableName.Substring(intDivIndex + 1, tableName.Length - intDivIndex - 1);

                //临时存储文件的目录
                string pathString = ClientLoginInfo.LocalStartPath.TrimEnd(@"\".ToCharArray()) + @"\temp\" + Guid.NewGuid().ToString();
                // A fresh GUID folder for each call keeps the inner Orders.tbl apart from the
                // outer package file of the same name. The whole folder is deleted at the end of a
                // normal run.
                if (!System.IO.Directory.Exists(pathString))
                {
                    System.IO.Directory.CreateDirectory(pathString);
                }
                //解压此类型的文件
                DnsFile pf = new DnsFile();
                // Extracts the inner package. It holds TableName.tbl with the serialized DataSet,
                // plus any TableName_Column_ID.dat and .txt files that were written for long-data
                // columns.
                pf.UnPackage(FileName, pathString);
                string strReFilePath = pathString + @"\" + tableName + ".tbl";
                //数据DataSet
                byte[] buffs = FileIO.ReadFileToBytes(strReFilePath);
                // A null DataSet is reported as -1, so the public caller logs a failure line for
                // this table.
                DataSet ds = DataSetCoder.DeSerializeDataSet(buffs);
                if (ds == null)
                {
                    return -1;
                }
                //否则,如果其中没有数据行，不继续。
                if (ds.Tables[0].Rows.Count == 0)
                {
                    return 0;
                }

                // The batch count is integer division plus one. 250 rows at 100 per batch give 3
                // batches (0-99, 100-199 and 200-249). 200 rows also give 3, and the third batch
                // finds no rows and is skipped by the empty-condition check below.
                int intTimes = ds.Tables[0].Rows.Count / NumPerTime + 1;

                //报告错误的条数。
                int intErrCount = 0;

                // The inner progress bar counts batches, not rows. This start report passes a null
                // sender; later reports pass the batch DataSet.
                ProgressArgs pa = new ProgressArgs();
                pa.MaxNum = intTimes;
                pa.CurrentValue = 0;
                OnProgressing(null, pa);
                for (int i = 0; i < intTimes; i++)
                {
                    //条件
                    string strCon = "";
                    // strCon gets an OR term for every row in the batch. lstR keeps each ID only
                    // once, so a duplicated ID goes through the version checks below a single
                    // time.
                    List<string> lstR = new List<string>();
                    for (int j = 0; j < NumPerTime; j++)
                    {
                        int intCurrentIndex = i * NumPerTime + j;
                        if (intCurrentIndex < ds.Tables[0].Rows.Count)
                        {
                            string ID = ds.Tables[0].Rows[intCurrentIndex]["ID"].ToString();
                            // Single quotes inside an ID are doubled so that the value stays one
                            // SQL literal: O'Neil becomes 'O''Neil'. The same escaping is reused
                            // for the DataTable.Select expressions further down.
                            strCon += " ID = '" + ID.Replace("'", "''") + "' OR";
                            if (!lstR.Contains(ID))
                            {
                                lstR.Add(ID);
                            }

                        }
                        else
                        {
                            break;
                        }
                    }
                    // Removes the dangling OR, so ID = 'a' OR ID = 'b' OR becomes ID = 'a' OR ID =
                    // 'b'. TrimEnd strips trailing O and R characters one at a time and stops at
                    // the closing quote of the last literal, so the ID text itself is never cut.
                    strCon = strCon.Trim().TrimEnd(@"OR".ToCharArray());
                    string ss = @"SELECT ID,SCAP,SCCT FROM " + tableName;
                    ss += @" WHERE 1 = 1 ";
                    if (!String.IsNullOrEmpty(strCon))
                    {
                        ss += @" AND (" + strCon + @")";
                    }
                    else
                    {
                        // Reached only when the batch has no rows, as in the extra batch produced
                        // by the division above.
                        continue;
                    }
                    // Reads only ID, SCAP and SCCT of the matching remote rows, which is all the
                    // version filter needs.
                    DataSet d = DACClient.GetDataSetRemote(ss);
                    // Walks backwards because the body may remove the current ID from lstR.
                    // Removing at the visited index shifts only entries that were already handled,
                    // never those still to come.
                    for (int dc = lstR.Count - 1; dc >= 0; dc--)
                    {
                        string ID = lstR[dc];
                        DataRow[] dr = d.Tables[0].Select("ID = '" + ID.Replace("'", "''") + "'");
                        // An ID the remote side does not have skips the version rules and stays in
                        // lstR, so rows that are new to the server are always sent.
                        if (dr.Length==0)
                        {
                            continue;
                        }
                        // With NotCareVersion, the whole filter is skipped and every batch ID is
                        // sent. Otherwise the file's SCAP is compared with the remote SCAP. An
                        // empty file SCAP drops the row. When the remote SCAP is non-empty, file 3
                        // against remote 2 keeps the row, while 2 against 2 or 1 against 2 drops
                        // it.
                        if (!NotCareVersion)
                        {
                            string apver = dr[0]["SCAP"].ToString();
                            // drin always has a row here, because the ID came from this same file
                            // table; drin[0] is the file's own copy of the row.
                            DataRow[] drin = ds.Tables[0].Select("ID = '" + ID.Replace("'", "''") + "'");
                            string apin = drin[0]["SCAP"].ToString();
                            // SCAP text that double.Parse rejects throws into the empty catch and
                            // leaves the ID in lstR. The row then still faces the SCCT test below.
                            try
                            {
                                if (apin == "")
                                {
                                    lstR.Remove(ID);
                                    continue;
                                }
                                if (apver != "")
                                {
                                    double dapver = double.Parse(apver);
                                    double dapin = double.Parse(apin);
                                    if (dapin <= dapver)
                                    {
                                        lstR.Remove(ID);
                                        continue;
                                    }
                                }
                            }
                            catch
                            {
                            }
                            string scct = dr[0]["SCCT"].ToString();

                            // The test compares text, so only a remote SCCT whose string form is
                            // exactly 64 removes the row. It applies even when the file's SCAP is
                            // newer, and also when the remote SCAP is empty.
                            if (scct == "64")
                            {
                                lstR.Remove(ID);
                            }
                            else
                            {
                            }
                        }
                        else
                        {
                        }
                    }

                    // Rebuilds the condition from the surviving IDs only. If every ID was filtered
                    // out, the string stays empty and the batch is skipped a few lines below.
                    string strCon2 = "";
                    for (int j = 0; j < lstR.Count; j++)
                    {
                        strCon2 += " ID = '" + lstR[j].Replace("'", "''") + "' OR ";
                    }
                    strCon2 = strCon2.Trim().TrimEnd(@"OR".ToCharArray());
                    // sql is built before the empty check but used only when that check passes. It
                    // reselects the batch rows for the read-back check and goes into every event
                    // raised for this batch.
                    string sql = @"SELECT * FROM " + tableName + " WHERE " + strCon2;
                    if (string.IsNullOrEmpty(strCon2))
                    {
                        continue;
                    }
                    // The same condition text works as a DataTable.Select filter on the file data.
                    // Clone copies the schema without rows, and ImportRow copies each selected
                    // row, with its values and row state, into the batch DataSet.
                    DataRow[] drarr = ds.Tables[0].Select(strCon2);
                    DataSet upddata = ds.Clone();
                    for (int j = 0; j < drarr.Length; j++)
                    {
                        upddata.Tables[0].ImportRow(drarr[j]);
                    }

                    // The batch can be empty when the surviving IDs match no file rows; in that
                    // case nothing is written.
                    if (upddata.Tables[0].Rows.Count == 0)
                    {
                        continue;
                    }

                    // Progress is reported before the write, with the batch as sender. Batches
                    // skipped earlier make CurrentValue jump from one batch number to a later one.
                    pa.CurrentValue = i + 1;
                    OnProgressing(upddata, pa);

                    if (upddata != null)
                    {
                        // The handler sees the batch, the reselect SQL and the table settings
                        // before anything is written. Setting Handled skips the write, the
                        // read-back check, the long-data copy and TransferAfterExcute for this
                        // batch, and the batch then counts neither as an error nor as a success.
                        TransferArgs arg = new TransferArgs();
                        arg.Finished = false;
                        arg.HaveErr = false;
                        arg.HaveException = false;
                        arg.SQL = sql;
                        arg.Action = UpDownType.UploadFromFile;
                        arg.Data = upddata;
                        arg.TableName = upddata.Tables[0].TableName;
                        arg.NotCareVersion = NotCareVersion;
                        arg.LongDataColumns = LongDataColumns;
                        OnTransferBeforeExcute(this, arg);
                        if (arg.Handled) //如果外部已经处理了数据存储，则不重复处理
                        {
                            continue;
                        }
                    }

                    // Only a return value of exactly 1 counts as success. Any other value goes to
                    // the error branch at the end of the loop.
                    int r = DACClient.UploadRows100Remote(upddata, NotCareVersion);




                    if (r == 1)
                    {
                        // Reads the batch back from the remote server using the same ID condition.
                        // A null result, or a row count that differs from the batch (for example
                        // 100 sent and 98 found), fails the whole batch before any column is
                        // compared.
                        DataSet af = DACClient.GetDataSetRemote(sql);
                        if (af == null || af.Tables[0].Rows.Count != upddata.Tables[0].Rows.Count)
                        {
                            string err = "";
                            if (af == null)
                            {
                                err = "数据为空";
                            }
                            else
                            {
                                err = "行数不一致，原始：" + upddata.Tables[0].Rows.Count.ToString() + "行；目标：" + af.Tables[0].Rows.Count.ToString() + "行";
                            }
                            // intErrCount drops by one for each failing batch, so in this branch
                            // the negative result counts failed batches, not rows.
                            intErrCount--;
                            TransferArgs arg = new TransferArgs();
                            arg.Finished = false;
                            arg.HaveErr = true;
                            arg.SQL = sql;
                            arg.Action = UpDownType.UploadFromFile;
                            arg.ExceptionString = err;
                            arg.Data = upddata;
                            arg.TableName = upddata.Tables[0].TableName;
                            arg.NotCareVersion = NotCareVersion;
                            arg.LongDataColumns = LongDataColumns;
                            OnTransferError(this, arg);
                            // This continue has the same effect as falling through, because
                            // nothing follows it in the loop body. Code added after the
                            // verification block would be skipped only for handled errors.
                            if (arg.Handled) //如果外部已经处理了出错信息，则不重复处理
                            {
                                continue;
                            }
                        }
                        else
                        {

                            //数据上去之后，检测数据合法性

                            bool tab = true;
                            string err = "";
                            // Compares every batch row with its read-back row. A missing target
                            // row breaks out of the row loop. A column mismatch breaks only the
                            // column loop, so later rows are still checked and err ends up
                            // describing the last mismatch found.
                            for (int r1 = 0; r1 < upddata.Tables[0].Rows.Count; r1++)
                            {
                                string ID = upddata.Tables[0].Rows[r1]["ID"].ToString();
                                DataRow[] dr = af.Tables[0].Select("ID = '" + ID.Replace("'", "''") + "'");
                                if (dr.Length == 0)
                                {
                                    err = "目标数据行不存在。表名称：" + upddata.Tables[0].TableName + "ID：" + ID;
                                    tab = false;
                                    break;
                                }
                                for (int j = 0; j < upddata.Tables[0].Columns.Count; j++)
                                {
                                    string strCulName = upddata.Tables[0].Columns[j].ColumnName;
                                    // Skips columns whose names have four characters and start
                                    // with SC in any letter case. That covers SCAP and SCCT, and
                                    // any other four-character name such as scXY.
                                    if (strCulName.Length == 4 && strCulName.ToUpper().IndexOf("SC") == 0)
                                        continue;
                                    // Columns the target lacks are ignored, so a source carrying
                                    // extra columns can still pass the check.
                                    if (!af.Tables[0].Columns.Contains(strCulName))
                                        continue;


                                    // Values are first compared as strings, and only differing
                                    // strings reach the typed rules below, which may still accept
                                    // the pair. err is filled before those rules run, so it can
                                    // hold text for a pair that is later accepted; it is reported
                                    // only when tab is false.
                                    if (upddata.Tables[0].Rows[r1][j].ToString() != dr[0][strCulName].ToString())
                                    {
                                        err = "目标数据与源数据不一致。表名称：" + upddata.Tables[0].TableName +
                                            "ID：" +
                                            ID +
                                            "；列名称：" + strCulName +
                                            "；原始数据：" + upddata.Tables[0].Rows[r1][j].ToString() +
                                            "；目标数据：" + dr[0][strCulName].ToString() +
                                            "列的类型：" + af.Tables[0].Columns[strCulName].DataType.FullName;
                                        // A value that is empty on exactly one side always fails,
                                        // whatever the column type. DBNull converts to an empty
                                        // string here, so a null against a value fails too.
                                        if (upddata.Tables[0].Rows[r1][j].ToString() == "" && dr[0][strCulName].ToString() != "")
                                        {
                                            tab = false;
                                            break;
                                        }
                                        if (upddata.Tables[0].Rows[r1][j].ToString() != "" && dr[0][strCulName].ToString() == "")
                                        {
                                            tab = false;
                                            break;
                                        }
                                        if (upddata.Tables[0].Rows[r1][j].ToString() != "" && dr[0][strCulName].ToString() != "")
                                        {
                                            Type tp = upddata.Tables[0].Columns[j].DataType;
                                            // For text columns, any difference in the strings
                                            // fails, including letter case or trailing spaces.
                                            if (tp == typeof(string))
                                            {
                                                tab = false;
                                                break;
                                            }
                                            // Numeric columns are compared as doubles, so
                                            // formatting differences pass: 1.50 against 1.5 parses
                                            // to 1.5 on both sides and is accepted. The pair fails
                                            // when only one side parses, when neither parses, or
                                            // when the parsed values differ.
                                            if (tp == typeof(decimal) ||
                                                tp == typeof(double) ||
                                                tp == typeof(float) ||
                                                tp == typeof(int) ||
                                                tp == typeof(short) ||
                                                tp == typeof(long))
                                            {
                                                double d1 = 0, d2 = 0;
                                                bool bo = double.TryParse(upddata.Tables[0].Rows[r1][j].ToString(), out d1);
                                                bool bo2 = double.TryParse(dr[0][strCulName].ToString(), out d2);
                                                //判断是否只有一个可以转换
                                                if ((bo && !bo2) || (!bo && bo2))
                                                {
                                                    tab = false;
                                                    break;
                                                }
                                                //判断是否两个都可以转换
                                                if (bo || bo2)
                                                {
                                                }
                                                else
                                                {
                                                    tab = false;
                                                    break;
                                                }
                                                //比较两个是否相等
                                                if (bo && bo2)
                                                {
                                                    if (d1 != d2)
                                                    {
                                                        tab = false;
                                                        break;
                                                    }
                                                }

                                            }
                                            else if (tp == typeof(DateTime))
                                            {
                                                // DateTime columns use the same three rules after
                                                // DateTime.TryParse, and equality here includes
                                                // seconds and fractions. The DownLoad worker
                                                // compares only to the minute.
                                                DateTime d1 = System.DateTime.Today, d2 = System.DateTime.Today;
                                                bool bo = System.DateTime.TryParse(upddata.Tables[0].Rows[r1][j].ToString(), out d1);

                                                bool bo2 = System.DateTime.TryParse(dr[0][strCulName].ToString(), out d2);
                                                //判断是否只有一个可以转换
                                                if ((bo && !bo2) || (!bo && bo2))
                                                {
                                                    tab = false;
                                                    break;
                                                }
                                                //判断是否两个都可以转换
                                                if (bo || bo2)
                                                {
                                                }
                                                else
                                                {
                                                    tab = false;
                                                    break;
                                                }
                                                //比较两个是否相等
                                                if (bo && bo2)
                                                {
                                                    if (d1 != d2)
                                                    {
                                                        tab = false;
                                                        break;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Any other column type fails as soon as its string
                                                // forms differ.
                                                tab = false;
                                                break;
                                            }
                                        }
                                    }




                                }
                            }
                            if (!tab)
                            {
                                // A failed check costs one, like the count mismatch above. The
                                // event carries err, which holds the last mismatch text.
                                intErrCount--;
                                TransferArgs arg = new TransferArgs();
                                arg.Finished = false;
                                arg.HaveErr = true;
                                arg.SQL = sql;
                                arg.Action = UpDownType.UploadFromFile;
                                arg.ExceptionString = err;
                                arg.Data = upddata;
                                arg.TableName = upddata.Tables[0].TableName;
                                arg.NotCareVersion = NotCareVersion;
                                arg.LongDataColumns = LongDataColumns;
                                OnTransferError(this, arg);
                                if (arg.Handled) //如果外部已经处理了出错信息，则不重复处理
                                {
                                    continue;
                                }
                            }
                            else
                            {
                                // Long-data files are copied only after the batch has passed the
                                // check. A batch that failed has its rows written but not its long
                                // content.
                                if (LongDataColumns != null)
                                {
                                    for (int l = 0; l < LongDataColumns.Count; l++)
                                    {
                                        string LongColumn = LongDataColumns[l];
                                        if (string.IsNullOrEmpty(LongColumn))
                                            continue;

                                        for (int mm = 0; mm < upddata.Tables[0].Rows.Count; mm++)
                                        {
                                            string ID = upddata.Tables[0].Rows[mm]["ID"].ToString();

                                            // Files follow the export naming
                                            // TableName_Column_ID.dat, for example
                                            // Orders_Photo_42.dat. A missing, null or empty file
                                            // is skipped silently, so nothing is sent for that row
                                            // and column.
                                            string vFileName = pathString + @"\" + tableName + "_"
                                                + LongColumn + "_" + ID + ".dat";
                                            if (!System.IO.File.Exists(vFileName))
                                                continue;
                                            byte[] bytesLong = FileIO.ReadFileToBytes(vFileName);
                                            if (bytesLong == null)
                                                continue;
                                            if (bytesLong.Length == 0)
                                                continue;

                                            // The binary content is saved in the remote table,
                                            // keyed by the ID column.
                                            DataUtility.RemoteSaveBinaryData(tableName, "ID", ID, LongColumn, bytesLong, 1024 * 10);
                                        }

                                        // A second pass does the same for .txt files, which are
                                        // read as UTF-8 and sent with RemoteSaveTextData. Both
                                        // passes run for each listed column, binary first.
                                        for (int mm = 0; mm < upddata.Tables[0].Rows.Count; mm++)
                                        {
                                            string ID = upddata.Tables[0].Rows[mm]["ID"].ToString();

                                            string vFileName = pathString + @"\" + tableName + "_"
                                                + LongColumn + "_" + ID + ".txt";
                                            if (!System.IO.File.Exists(vFileName))
                                                continue;
                                            string strValue = FileIO.ReadFileToString(vFileName, "utf-8");
                                            if (strValue == null)
                                                continue;
                                            if (strValue.Length == 0)
                                                continue;

                                            DataUtility.RemoteSaveTextData(tableName, "ID", ID, LongColumn, strValue, 1024 * 10);
                                        }
                                    }
                                }

                                // Raised only after a checked batch and its long-data copy, with
                                // the same batch and SQL as the before-event.
                                if (upddata != null)
                                {
                                    TransferArgs arg = new TransferArgs();
                                    arg.Finished = false;
                                    arg.HaveErr = false;
                                    arg.HaveException = false;
                                    arg.SQL = sql;
                                    arg.Action = UpDownType.UploadFromFile;
                                    arg.Data = upddata;
                                    arg.TableName = upddata.Tables[0].TableName;
                                    arg.NotCareVersion = NotCareVersion;
                                    arg.LongDataColumns = LongDataColumns;
                                    OnTransferAfterExcute(this, arg);
                                    if (arg.Handled) //如果外部已经处理了数据存储，则不重复处理
                                    {
                                        continue;
                                    }
                                }




                            }
                        }

                    }
                    else
                    {
                        // A result below -1 is added as it stands, so r = -5 lowers the count by
                        // 5, while 0 or -1 lowers it by one. This error event has no
                        // ExceptionString; the handler gets only the batch and the SQL.
                        if (r < -1)
                            intErrCount += r;
                        else
                            intErrCount--;

                        TransferArgs arg = new TransferArgs();
                        arg.Finished = false;
                        arg.HaveErr = true;
                        arg.SQL = sql;
                        arg.Action = UpDownType.UploadFromFile;
                        arg.Data = upddata;
                        arg.TableName = upddata.Tables[0].TableName;
                        arg.NotCareVersion = NotCareVersion;
                        arg.LongDataColumns = LongDataColumns;
                        OnTransferError(this, arg);
                        if (arg.Handled) //如果外部已经处理了出错信息，则不重复处理
                        {
                            continue;
                        }
                    }



                }


                // Ends the inner progress bar with Finished true, CurrentValue reset to 0 and a
                // null sender.
                pa.Finished = true;
                pa.CurrentValue = 0;
                OnProgressing(null, pa);
                #region 清理交换目录
                try
                {
                    // Removes the temp folder and everything unpacked into it. A failure to delete
                    // is ignored, so it cannot turn a finished upload into an error.
                    System.IO.Directory.Delete(pathString, true);
                }
                catch
                {
                }
                #endregion
                // The result is negative when any batch failed; for example, two failed checks and
                // one r = -3 give -5. Otherwise it is 1, even if every batch was filtered out or
                // handled.
                if (intErrCount < 0)
                    return intErrCount;
                ////有失败计划的，已经返回。
                return 1;
            }
            catch (Exception ex)
            {
                // The test searches the exception's full text, inner exceptions included. A
                // ThreadAbortException anywhere in it ends the method with 0 and no error event.
                if (ex.ToString().IndexOf("ThreadAbortException") != -1)
                    return 0;

                // Unexpected exceptions are reported with HaveException set and no SQL or data,
                // then mapped to -1 so the caller logs a failure line.
                TransferArgs arg = new TransferArgs();
                arg.Finished = false;
                arg.HaveErr = true;
                arg.ExceptionString = ex.ToString();
                arg.HaveException = true;
                arg.Action = UpDownType.UploadFromFile;
                arg.LongDataColumns = LongDataColumns;
                OnTransferError(this, arg);
                return -1;
            }
        }


        /// <summary>
        /// Uploads a package made by the public ExportDataToFile to the remote server. Returns 0 if
        /// the file is missing, if the table list deserializes to null or another type, or if
        /// BeforeDo is handled. Returns -1 on a failed login or an exception, and 1 otherwise, even
        /// when some tables failed; their outcome appears only in LogText and the log file.
        /// </summary>
        public int UpLoadFromFile(string FileName, bool NotCareVersion,out string LogText)
        {
            // LogText is assigned first because an out parameter must be set on every return path,
            // including the early ones.
            LogText = "";
            try
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                if (!System.IO.File.Exists(FileName))
                {
                    return 0;
                }
                // With ReLoadUser true, the login runs every time and HaveLogin is left unchanged.
                // With false, it runs only while HaveLogin is false and sets the flag after
                // success.
                if (ReLoadUser)
                {
                    // The config lookup replaces this initial literal. If the lookup throws, the
                    // empty catch keeps the literal and the login is attempted with it.
                    string password = "REMOTE_PASSWORD_PLACEHOLDER";
                    try
                    {
                        password = ClientConfig.GetRemotePassWord(ClientLoginInfo.AppKey);
                    }
                    catch
                    {
                    }
                    bool b = Cyroto.Services.Agent.LoginRemoteServer("Downloader", password);
                    if (!b)
                    {
                        // A failed login shows a modal warning and returns -1 before any temp
                        // folder is made or any event is raised.
                        MessageBox.Show("无法登录到远程服务器,无法下载！", "提示",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return -1;
                    }
                }
                else
                {
                    if (!ClientLoginInfo.HaveLogin)
                    {
                        string password = "REMOTE_PASSWORD_PLACEHOLDER";
                        try
                        {
                            password = ClientConfig.GetRemotePassWord(ClientLoginInfo.AppKey);
                        }
                        catch
                        {
                        }
                        bool b = Cyroto.Services.Agent.LoginRemoteServer("Downloader", password);
                        if (!b)
                        {
                            MessageBox.Show("无法登录到远程服务器,无法下载！", "提示",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return -1;

                        }
                        ClientLoginInfo.HaveLogin = true;
                    }
                }
                //临时存储文件的目录
                string pathString = ClientLoginInfo.LocalStartPath.TrimEnd(@"\".ToCharArray()) + @"\temp\" + Guid.NewGuid().ToString();
                if (!System.IO.Directory.Exists(pathString))
                {
                    System.IO.Directory.CreateDirectory(pathString);
                }
                //解压此类型的文件
                DnsFile pf = new DnsFile();
                // The outer package holds one .tbl file for each exported table, each itself a
                // package, plus the .inf table list.
                pf.UnPackage(FileName, pathString);
                // This fixed file name must match the one the public ExportDataToFile writes. The
                // file holds the serialized dictionary from table name to TableProperty.
                string s1 = pathString + @"\" + @"9E199201-59C9-460F-9528-C018D091257C" +
                    ".inf";
                //数据DataSet
                byte[] buffs = FileIO.ReadFileToBytes(s1);
                object oTables = Cyroto.Common.Encoder.Serialize.DeSerializeFromBytes(buffs);
                if (oTables == null)
                {
                    return 0;
                }
                // A null result or an object of any other type returns 0, so the caller sees "no
                // data" rather than an error, and no TransferFinished is raised.
                if (!(oTables is Dictionary<string, TableProperty>))
                {
                    return 0;// 参数类型不对
                }


                Dictionary<string, TableProperty> Tables = (Dictionary<string, TableProperty>)oTables;

                // The keys are copied into an array so tables can be addressed by index i for
                // progress reporting. The order follows the dictionary's enumeration.
                string[] tbl = new string[Tables.Count];
                Tables.Keys.CopyTo(tbl, 0);

                // The outer progress bar counts tables: MaxNum is the table count, and
                // CurrentValue becomes i + 1 after each table.
                Cyroto.Interfaces.Interfaces.ProgressArgs outerpa = new Cyroto.Interfaces.Interfaces.ProgressArgs();
                outerpa.MaxNum = tbl.Length;
                outerpa.CurrentValue = 0;
                OnOuterProgressing(null, outerpa);

                TransferArgs Arg = new TransferArgs();
                Arg.Tables = Tables;
                Arg.NotCareVersion = NotCareVersion;
                // BeforeDo gets the whole table dictionary before any table is touched. A handler
                // that sets Handled ends the call with 0, with no log line and no
                // TransferFinished.
                OnBeforeDo(this, Arg);
                if (Arg.Handled)
                    return 0;

                for (int i = 0; i < tbl.Length; i++)
                {
                    string strTableName = tbl[i];
                    TableProperty tp = Tables[strTableName];

                    string Condition = tp.Condition;
                    List<string> LongDataColumns = tp.LongDataColumns;

                    string itemFileName = pathString + @"\" + strTableName + ".tbl";
                    // A table whose export found no rows has no .tbl in the package. It is skipped
                    // here and gets no log line.
                    if (!System.IO.File.Exists(itemFileName))
                        continue;

                    // Runs the per-table worker on the nested package, which the worker unpacks
                    // again into its own temp folder.
                    int r = UpLoadFromFile(itemFileName, LongDataColumns, NotCareVersion);
                    // Only a negative result counts as failure. 0 (no rows, or a thread abort) is
                    // logged as success.
                    if (r < 0)
                    {
                        sb.AppendLine(strTableName + " 上传失败！");
                    }
                    else
                    {
                        sb.AppendLine(strTableName + " 上传成功！");
                    }
                    outerpa.CurrentValue = i + 1;
                    // The outer progress sender is the per-table file path here, and null at start
                    // and finish.
                    OnOuterProgressing(itemFileName, outerpa);







                }

                LogText = sb.ToString();

                string logPath = ClientLoginInfo.LocalStartPath.TrimEnd(@"\".ToCharArray()) + @"\log\updatafile";
                if (!System.IO.Directory.Exists(logPath))
                {
                    System.IO.Directory.CreateDirectory(logPath);
                }
                string logFileName = logPath + @"\UpDateLog.log";
                FileIO.AppendFile(LogText, "utf-8", logFileName);


                outerpa.Finished = true;
                OnOuterProgressing(null, outerpa);


                // TransferFinished reports the table dictionary with Finished true and no error
                // flags set, even if some tables logged a failure. Per-table errors have already
                // arrived through TransferError.
                Cyroto.Interfaces.Interfaces.TransferArgs args =
                    new Cyroto.Interfaces.Interfaces.TransferArgs();
                args.Finished = true;
                args.Action = UpDownType.UploadFromFile;
                args.Tables = Tables;
                OnTransferFinished(this, args);

                #region 清理交换目录
                try
                {
                    // The outer temp folder is removed last, after every per-table worker has
                    // removed its own folder.
                    System.IO.Directory.Delete(pathString, true);
                }
                catch
                {
                }
                #endregion
                //有失败计划的，已经返回。
                return 1;

            }
            catch (Exception ex)
            {
                if (ex.ToString().IndexOf("ThreadAbortException") != -1)
                    return 0;

                // An exception raises two events, TransferError and then TransferFinished, both
                // marked finished and carrying the exception text. A listener waiting for
                // TransferFinished is therefore released on failure too.
                TransferArgs arg = new TransferArgs();
                arg.Finished = true;
                arg.HaveErr = true;
                arg.ExceptionString = ex.ToString();
                arg.HaveException = true;
                arg.Action = UpDownType.UploadFromFile;
                OnTransferError(this, arg);


                Cyroto.Interfaces.Interfaces.TransferArgs args =
                   new Cyroto.Interfaces.Interfaces.TransferArgs();
                args.Finished = true;
                args.HaveException = true;
                args.ExceptionString = ex.ToString();
                args.Action = UpDownType.UploadFromFile;
                args.HaveErr = true;
                OnTransferFinished(this, args);

                return -1;
            }
        }



        #endregion

        #region 导出数据到文件。
        /// <summary>
        /// 将数据导出到文件。
        /// </summary>
        /// <param name="TableName">表名称</param>
        /// <param name="Condition">条件</param>
        /// <param name="FileName">文件的全名，包含路径信息</param>
        /// <param name="LongDataColumns">
        /// 存储大量的数据的列的名称数据，如果要下载图像列或其他大量的列，那么将列的名称写入这个列表。</param>
        /// <returns></returns>
        private int ExportDataToFile(string TableName, string Condition, string FileName, List<string> LongDataColumns, bool OnlyAddedOrModified, bool RenewVersion)
        {
            // Writes one table's local rows into the package FileName, which holds TableName.tbl
            // with the serialized DataSet and long-data files per row. Returns 0 with no package
            // when there are no rows or a handler takes over, and -1 on a null query result or an
            // exception. Returns 1 after packaging. With RenewVersion, the exported rows then get
            // SCCT 32 locally.
            try
            {
                Cyroto.Interfaces.Interfaces.ProgressArgs pa = new Cyroto.Interfaces.Interfaces.ProgressArgs();
                // Export progress runs on a fixed 0-100 scale, with steps at 25, 40, 55, 65, 90
                // and 100. The 40 and 55 steps repeat for each long-data column.
                pa.MaxNum = 100;
                pa.CurrentValue = 0;
                OnProgressing(null, pa);
                //准备获取数据的SQL
                string sql = @"SELECT * FROM " + TableName;
                // OnlyAddedOrModified limits the export to rows whose SCCT is 1 or 2. Otherwise
                // the always-true 1=1 keeps the AND clause below valid.
                if (OnlyAddedOrModified)
                    sql += @" WHERE (SCCT = 1 OR  SCCT =2)";
                else
                    sql += @" WHERE (1=1)";
                // Condition is inserted as raw SQL inside parentheses, so it must be a valid WHERE
                // fragment for this table.
                if (!String.IsNullOrEmpty(Condition))
                {
                    sql = sql + @" AND (" + Condition + @")";
                }
                DataSet ds = DACClient.GetDataSet(sql);
                //如果某个版本的修改未返回数据，表示跳过此版本的修改。
                if (ds == null)
                    return -1;
                // With no rows, the method returns 0 before any folder or package is made. The
                // public import later finds no .tbl for this table and skips it.
                if (ds.Tables[0].Rows.Count == 0)
                {
                    return 0;
                }
                //输出过程中的临时文件夹
                string pathString = ClientLoginInfo.LocalStartPath.TrimEnd(@"\".ToCharArray()) + @"\temp\"
                    + Guid.NewGuid().ToString();
                if (!System.IO.Directory.Exists(pathString))
                {
                    System.IO.Directory.CreateDirectory(pathString);
                }
                string strItemFileName = pathString + @"\" + TableName + ".tbl";
                if (ds != null)
                {

                    // NotCareVersion is set to !OnlyAddedOrModified for the handler. A handler
                    // that sets Handled ends this table with 0 before the .tbl is written, so no
                    // package is produced for it.
                    TransferArgs arg = new TransferArgs();
                    arg.Finished = false;
                    arg.HaveErr = false;
                    arg.HaveException = false;
                    arg.SQL = sql;
                    arg.Action = UpDownType.EXPORT;
                    arg.Data = ds;
                    arg.TableName = ds.Tables[0].TableName;
                    arg.NotCareVersion = !OnlyAddedOrModified;
                    arg.LongDataColumns = LongDataColumns;
                    OnTransferBeforeExcute(this, arg);
                    if (arg.Handled) //如果外部已经处理了数据存储，则不重复处理
                    {
                        return 0;
                    }
                }

                // The DataSet with all selected rows is serialized whole. Long-data content is not
                // inside it; it goes to separate files below.
                byte[] buffs = DataSetCoder.SerializeDataSet(ds);
                FileIO.WriteFile(buffs, strItemFileName);

                pa.CurrentValue = 25;
                OnProgressing(ds, pa);
                #region 处理Bin数据
                if (LongDataColumns != null)
                {
                    for (int i = 0; i < LongDataColumns.Count; i++)
                    {
                        string LongColumn = LongDataColumns[i];
                        if (string.IsNullOrEmpty(LongColumn))
                            continue;

                        for (int j = 0; j < ds.Tables[0].Rows.Count; j++)
                        {
                            string ID = ds.Tables[0].Rows[j]["ID"].ToString();
                            // Binary content is fetched only for IDs that HaveBinaryFile reports,
                            // and null or empty results write no file. On import, the existence of
                            // the file is what marks a row as having content.
                            bool a = DACClient.HaveBinaryFile(TableName, LongColumn, ID);
                            if (!a)
                                continue;
                            byte[] bytes = DataUtility.GetBinaryData(TableName, "ID", ID, LongColumn, 1024 * 100);
                            if (bytes == null)
                                continue;
                            if (bytes.Length == 0)
                                continue;

                            // File names follow TableName_Column_ID.dat, with .txt used for text;
                            // this is the pattern the file-based upload and import look for.
                            string outFileName = pathString + @"\" + TableName + "_"
                                + LongColumn + "_" + ID + ".dat";

                            FileIO.WriteFile(bytes, outFileName);
                        }
                        pa.CurrentValue = 40;
                        OnProgressing(ds, pa);
                        for (int j = 0; j < ds.Tables[0].Rows.Count; j++)
                        {
                            string ID = ds.Tables[0].Rows[j]["ID"].ToString();
                            bool a = DACClient.HaveTxtFile(TableName, LongColumn, ID);
                            if (!a)
                                continue;
                            string s = DataUtility.GetTxtDatas(TableName, "ID", ID, LongColumn, 1024 * 100);
                            if (s == null)
                                continue;
                            if (s.Length == 0)
                                continue;

                            string outFileName = pathString + @"\" + TableName + "_"
                                + LongColumn + "_" + ID + ".txt";

                            // Text content is written as UTF-8, matching the UTF-8 read in the
                            // importers.
                            FileIO.WriteFile(s, "utf-8", outFileName);
                        }
                        pa.CurrentValue = 55;
                        OnProgressing(ds, pa);
                    }

                }
                #endregion
                pa.CurrentValue = 65;
                OnProgressing(ds, pa);
                if (ds != null)
                {
                    // Raised after the .tbl and long-data files exist in the temp folder but
                    // before packaging. Setting Handled returns 0, and no package is written.
                    TransferArgs arg = new TransferArgs();
                    arg.Finished = false;
                    arg.HaveErr = false;
                    arg.HaveException = false;
                    arg.SQL = sql;
                    arg.Action = UpDownType.EXPORT;
                    arg.Data = ds;
                    arg.TableName = ds.Tables[0].TableName;
                    arg.LongDataColumns = LongDataColumns;
                    OnTransferAfterExcute(this, arg);
                    if (arg.Handled) //如果外部已经处理了数据存储，则不重复处理
                    {
                        return 0;
                    }
                }
                #region 获得目录清单
                // The package lists every file in the temp folder, which at this point means the
                // .tbl and the .dat and .txt files written above.
                Cyroto.Common.Encoder.DnsFile pf = new Cyroto.Common.Encoder.DnsFile();
                string[] fileNames = System.IO.Directory.GetFiles(pathString);
                Cyroto.Common.Encoder.FileInfo[] fileinfos =
                    new Cyroto.Common.Encoder.FileInfo[fileNames.Length];
                for (int i = 0; i < fileNames.Length; i++)
                {
                    string itemFileName = fileNames[i];
                    Cyroto.Common.Encoder.FileInfo fi = new Cyroto.Common.Encoder.FileInfo();
                    fi.FileName = itemFileName;
                    fileinfos[i] = fi;
                }
                pf.FileInfos = fileinfos;
                Cyroto.Common.Encoder.SystemInfo pfsi = new Cyroto.Common.Encoder.SystemInfo();
                // Each package gets a new GUID in its system info.
                pfsi.Guid = Guid.NewGuid().ToString();
                pf.PackageSysInfo = pfsi;
                pf.Package(FileName);

                pa.CurrentValue = 90;
                OnProgressing(null, pa);
                // Runs only after the package has been written. Every exported row gets SCCT 32,
                // and the full DataSet goes back through DACClient.Update. Once that is stored, a
                // later export with OnlyAddedOrModified no longer selects these rows, because
                // their SCCT is neither 1 nor 2.
                if (RenewVersion)
                {
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        ds.Tables[0].Rows[i]["SCCT"] = 32;
                    }
                    DACClient.Update(ds);
                }
                pa.CurrentValue = 100;
                pa.Finished = true;
                OnProgressing(null, pa);
                #endregion
                #region 清理交换目录
                try
                {
                    System.IO.Directory.Delete(pathString, true);
                }
                catch
                {
                }
                #endregion
                // Reaching this line means the package exists, and the public caller logs the
                // table as a success.
                return 1;
            }
            catch (Exception ex)
            {
                // Uses the same abort handling as the upload worker: thread aborts give 0 and no
                // event, and other exceptions raise TransferError with HaveException set and
                // return -1.
                if (ex.ToString().IndexOf("ThreadAbortException") != -1)
                    return 0;

                TransferArgs arg = new TransferArgs();
                arg.Finished = false;
                arg.HaveErr = true;
                arg.ExceptionString = ex.ToString();
                arg.HaveException = true;
                arg.Action = UpDownType.EXPORT;
                arg.LongDataColumns = LongDataColumns;
                OnTransferError(this, arg);
                return -1;

            }
        }
        /// <summary>
        /// 将数据导出到文件。
        /// </summary>
        /// <param name="Tables">包含需要备份表名称，条件语句和大量的列字段名称的字典。</param>
        /// <param name="FileName">文件的全名，包含路径信息</param>
        /// <param name="OnlyAddedOrModified">确定是全部备份还是仅仅备份待提交修改数据，
        /// True表示仅仅备份待提交修改数据，否则备份全部数据</param>
        /// <returns>失败原因</returns>
        public int ExportDataToFile(Dictionary<string, TableProperty> Tables, string FileName, bool OnlyAddedOrModified, bool RenewVersion, out string LogText)
        {
            // Builds the outer package FileName. Each table is exported into a shared temp folder
            // as its own package, the serialized table list is added, and that folder is packaged.
            // Returns 0 if BeforeDo is handled, -1 on an exception, and 1 otherwise, even when
            // tables failed or had no rows. No remote login is made, since only local data is
            // read.
            LogText = "";
            try
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();

                // The outer progress bar here uses the fixed checkpoints 0, 10, 25, 80 and 100
                // rather than a table count, so it does not move while tables are being exported.
                Cyroto.Interfaces.Interfaces.ProgressArgs outerpa = new Cyroto.Interfaces.Interfaces.ProgressArgs();
                outerpa.MaxNum = 100;
                outerpa.CurrentValue = 0;
                OnOuterProgressing(null, outerpa);

                //输出过程中的临时文件夹
                string pathString = ClientLoginInfo.LocalStartPath.TrimEnd(@"\".ToCharArray()) + @"\temp\"
                    + Guid.NewGuid().ToString();
                if (!System.IO.Directory.Exists(pathString))
                {
                    System.IO.Directory.CreateDirectory(pathString);
                }

                outerpa.CurrentValue = 10;
                OnOuterProgressing(null, outerpa);

                // BeforeDo gets Tables and NotCareVersion = !OnlyAddedOrModified. If a handler
                // sets Handled, the call returns 0 before any table is exported.
                TransferArgs Arg = new TransferArgs();
                Arg.Tables = Tables;
                Arg.NotCareVersion = !OnlyAddedOrModified;
                OnBeforeDo(this, Arg);
                if (Arg.Handled)
                    return 0;

                string[] tbl = new string[Tables.Count];
                Tables.Keys.CopyTo(tbl, 0);

                for (int i = 0; i < tbl.Length; i++)
                {
                    string strTableName = tbl[i];
                    TableProperty tp = Tables[strTableName];

                    string Condition = tp.Condition;
                    List<string> LongDataColumns = tp.LongDataColumns;

                    // Each table's package lands in the shared temp folder as TableName.tbl. The
                    // worker builds the pieces in a separate folder of its own, so the two files
                    // with the same name never meet.
                    string strItemFileName = pathString + @"\" + strTableName + ".tbl";

                    // Every table receives the same OnlyAddedOrModified and RenewVersion settings.
                    // With RenewVersion, each table's rows are marked right after its own package
                    // is written, before the next table is exported.
                    int r = ExportDataToFile(strTableName, Condition, strItemFileName, LongDataColumns, OnlyAddedOrModified, RenewVersion);
                    // A table with no rows returns 0 and is logged as a success, although it adds
                    // no file.
                    if (r < 0)
                    {
                        sb.AppendLine(strTableName + " 备份失败！");
                    }
                    else
                    {
                        sb.AppendLine(strTableName + " 备份成功！");
                    }
                }
                LogText = sb.ToString();
                string logPath = ClientLoginInfo.LocalStartPath.TrimEnd(@"\".ToCharArray()) + @"\log\updatafile";
                if (!System.IO.Directory.Exists(logPath))
                {
                    System.IO.Directory.CreateDirectory(logPath);
                }
                string logFileName = logPath + @"\UpDateLog.log";
                FileIO.AppendFile(LogText, "utf-8", logFileName);

                outerpa.CurrentValue = 25;
                OnOuterProgressing(null, outerpa);

                //准备数据
                //构建文件压缩包===BEGIN

                byte[] buffs = Cyroto.Common.Encoder.Serialize.SerializeToBytes(Tables);
                // The whole input dictionary is stored under the fixed name the importers read,
                // including tables that produced no file. The importers then skip entries whose
                // .tbl is absent.
                string TablesFileName = pathString + @"\" + @"9E199201-59C9-460F-9528-C018D091257C" +
                    ".inf";
                FileIO.WriteFile(buffs, TablesFileName);

                #region 获得目录清单
                Cyroto.Common.Encoder.DnsFile pf = new Cyroto.Common.Encoder.DnsFile();
                // The listing now holds the per-table packages and the .inf, and the outer package
                // is built from these paths.
                string[] fileNames = System.IO.Directory.GetFiles(pathString);
                Cyroto.Common.Encoder.FileInfo[] fileinfos = new Cyroto.Common.Encoder.FileInfo[fileNames.Length];
                for (int i = 0; i < fileNames.Length; i++)
                {
                    string itemFileName = fileNames[i];
                    Cyroto.Common.Encoder.FileInfo fi = new Cyroto.Common.Encoder.FileInfo();
                    fi.FileName = itemFileName;
                    fileinfos[i] = fi;
                }
                outerpa.CurrentValue = 80;
                OnOuterProgressing(null, outerpa);

                pf.FileInfos = fileinfos;


                Cyroto.Common.Encoder.SystemInfo pfsi = new Cyroto.Common.Encoder.SystemInfo();

                pfsi.Guid = Guid.NewGuid().ToString();
                pf.PackageSysInfo = pfsi;
                
                // FileName receives the outer package. The importers unpack it and then unpack
                // each .tbl inside it a second time.
                pf.Package(FileName);
                #endregion



                //构建文件压缩包==END


                outerpa.CurrentValue = 100;
                outerpa.Finished = true;
                OnOuterProgressing(null, outerpa);


                Cyroto.Interfaces.Interfaces.TransferArgs args =
                    new Cyroto.Interfaces.Interfaces.TransferArgs();
                args.Finished = true;
                args.Action = UpDownType.EXPORT;
                args.Tables = Tables;
                // TransferFinished carries the dictionary with Finished true, and it is raised
                // before the temp folder is deleted.
                OnTransferFinished(this, args);

                #region 清理交换目录
                try
                {
                    System.IO.Directory.Delete(pathString, true);
                }
                catch
                {
                }
                #endregion
                //有失败计划的，已经返回。
                return 1;

            }
            catch (Exception ex)
            {
                if (ex.ToString().IndexOf("ThreadAbortException") != -1)
                    return 0;


                // As in the other public methods, an exception raises TransferError and then
                // TransferFinished, both with the table dictionary and the exception text, and the
                // method returns -1.
                TransferArgs arg = new TransferArgs();
                arg.Finished = true;
                arg.HaveErr = true;
                arg.ExceptionString = ex.ToString();
                arg.HaveException = true;
                arg.Action = UpDownType.EXPORT;
                arg.Tables = Tables;
                OnTransferError(this, arg);


                Cyroto.Interfaces.Interfaces.TransferArgs args =
                   new Cyroto.Interfaces.Interfaces.TransferArgs();
                args.Finished = true;
                args.HaveException = true;
                args.ExceptionString = ex.ToString();
                args.Action = UpDownType.EXPORT;
                args.HaveErr = true;
                args.Tables = Tables;
                OnTransferFinished(this, args);

                return -1;
            }
        }
        #endregion

        #region 删除服务器数据
        public bool DeleteServerByClient(string TableName, string Condition, List<string> LongDataColumns)
        {
            try
            {
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        public bool DeleteServerByFile(string FileName, string Condition, List<string> LongDataColumns)
        {
            try
            {
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion


        #region 从文件导入数据
        /// <summary>
        /// 上传指定文件的数据
        /// </summary>
        /// <param name="FileName">文件名称，包含对应的扩展名</param>
        /// <returns></returns>
        private int ImportDataFromFile(string FileName, List<string> LongDataColumns, bool NotCareVersion)
        {
            
            // Restores one per-table package into the local database. It follows the same steps as
            // the private UpLoadFromFile, except that version lookups, writes and the read-back
            // all use the local database, and long-data files are saved locally. The return values
            // match: 0, -1, the negative error sum, or 1.
            try
            {
                if (!System.IO.File.Exists(FileName))
                {
                    return 0;
                }
                //表名：文件名去掉目录和扩展名
                int intDivIndex = FileName.LastIndexOf(@".");
                // The name is derived as in the upload worker. A path with no dot at all makes
                // LastIndexOf return -1, Substring throw, and the catch return -1.
                string tableName = FileName.Substring(0, intDivIndex);
                intDivIndex = tableName.LastIndexOf(@"\");
                tableName = tableName.Substring(intDivIndex + 1, tableName.Length - intDivIndex - 1);

                //临时存储文件的目录
                string pathString = ClientLoginInfo.LocalStartPath.TrimEnd(@"\".ToCharArray()) + @"\temp\" + Guid.NewGuid().ToString();
                if (!System.IO.Directory.Exists(pathString))
                {
                    System.IO.Directory.CreateDirectory(pathString);
                }
                //解压此类型的文件
                DnsFile pf = new DnsFile();
                pf.UnPackage(FileName, pathString);
                string strReFilePath = pathString + @"\" + tableName + ".tbl";
                //数据DataSet
                byte[] buffs = FileIO.ReadFileToBytes(strReFilePath);
                DataSet ds = DataSetCoder.DeSerializeDataSet(buffs);
                // An unreadable .tbl becomes -1, which the public caller logs as a failed restore.
                if (ds == null)
                {
                    return -1;
                }
                //否则,如果其中没有数据行，不继续。
                if (ds.Tables[0].Rows.Count == 0)
                {
                    return 0;
                }

                // The batch count works as in the upload worker: 150 rows at the default 100 per
                // batch give 2 batches, of 100 and 50 rows.
                int intTimes = ds.Tables[0].Rows.Count / NumPerTime + 1;

                //报告错误的条数。
                int intErrCount = 0;

                ProgressArgs pa = new ProgressArgs();
                pa.MaxNum = intTimes;
                pa.CurrentValue = 0;
                OnProgressing(null, pa);
                for (int i = 0; i < intTimes; i++)
                {
                    //条件
                    string strCon = "";
                    List<string> lstR = new List<string>();
                    for (int j = 0; j < NumPerTime; j++)
                    {
                        int intCurrentIndex = i * NumPerTime + j;
                        if (intCurrentIndex < ds.Tables[0].Rows.Count)
                        {
                            string ID = ds.Tables[0].Rows[intCurrentIndex]["ID"].ToString();
                            strCon += " ID = '" + ID.Replace("'", "''") + "' OR";
                            if (!lstR.Contains(ID))
                            {
                                lstR.Add(ID);
                            }

                        }
                        else
                        {
                            break;
                        }
                    }
                    strCon = strCon.Trim().TrimEnd(@"OR".ToCharArray());
                    string ss = @"SELECT ID,SCAP,SCCT FROM " + tableName;
                    ss += @" WHERE 1 = 1 ";
                    if (!String.IsNullOrEmpty(strCon))
                    {
                        ss += @" AND (" + strCon + @")";
                    }
                    else
                    {
                        continue;
                    }
                    // The version lookup reads the local database here, so file rows are compared
                    // against the local copy of the table.
                    DataSet d = DACClient.GetDataSet(ss);
                    // Walks backwards for the same reason as in the upload worker: Remove must not
                    // shift IDs that have not been visited yet.
                    for (int dc = lstR.Count - 1; dc >= 0; dc--)
                    {
                        string ID = lstR[dc];
                        DataRow[] dr = d.Tables[0].Select("ID = '" + ID.Replace("'", "''") + "'");
                        if (dr.Length == 0)
                        {

                            continue;
                        }
                        // Uses the same rules as the upload worker, with the local row as the
                        // target. A file SCAP of 5 against a local 4 is written, 4 against 4 is
                        // dropped, and a local SCCT of 64 drops the row.
                        if (!NotCareVersion)
                        {
                            string apver = dr[0]["SCAP"].ToString();
                            DataRow[] drin = ds.Tables[0].Select("ID = '" + ID.Replace("'", "''") + "'");
                            string apin = drin[0]["SCAP"].ToString();
                            try
                            {
                                if (apin == "")
                                {
                                    lstR.Remove(ID);
                                    continue;
                                }
                                if (apver != "")
                                {
                                    double dapver = double.Parse(apver);
                                    double dapin = double.Parse(apin);
                                    if (dapin <= dapver)
                                    {
                                        lstR.Remove(ID);
                                        continue;
                                    }
                                }
                            }
                            catch
                            {
                            }
                            string scct = dr[0]["SCCT"].ToString();

                            if (scct == "64")
                            {
                                lstR.Remove(ID);
                            }
                            else
                            {
                            }
                        }
                        else
                        {
                        }

                    }
                    string strCon2 = "";
                    for (int j = 0; j < lstR.Count; j++)
                    {
                        strCon2 += " ID = '" + lstR[j].Replace("'", "''") + "' OR ";
                    }
                    strCon2 = strCon2.Trim().TrimEnd(@"OR".ToCharArray());
                    string sql = @"SELECT * FROM " + tableName + " WHERE " + strCon2;
                    if (strCon2 == "")
                    {
                        continue;
                    }
                    // Selects the surviving file rows into a schema copy, just as the upload
                    // worker does.
                    DataRow[] drarr = ds.Tables[0].Select(strCon2);
                    DataSet upddata = ds.Clone();
                    for (int j = 0; j < drarr.Length; j++)
                    {
                        upddata.Tables[0].ImportRow(drarr[j]);
                    }

                    if (upddata.Tables[0].Rows.Count == 0)
                    {
                        continue;
                    }


                    if (upddata != null)
                    {
                        TransferArgs arg = new TransferArgs();
                        arg.Finished = false;
                        arg.HaveErr = false;
                        arg.HaveException = false;
                        arg.SQL = sql;
                        arg.Action = UpDownType.IMPORT;
                        arg.Data = upddata;
                        arg.TableName = upddata.Tables[0].TableName;
                        arg.NotCareVersion = NotCareVersion;
                        arg.LongDataColumns = LongDataColumns;
                        // Here the before-event comes ahead of the progress report, so a handled
                        // batch does not advance the inner progress bar.
                        OnTransferBeforeExcute(this, arg);
                        if (arg.Handled) //如果外部已经处理了数据存储，则不重复处理
                        {
                            continue;
                        }
                    }

                    // Writes the batch to the local database. As elsewhere, only a result of
                    // exactly 1 counts as success.
                    int r = DACClient.UploadRows100(upddata, NotCareVersion);

                    // Progress is reported after the write, whatever its result.
                    pa.CurrentValue = i + 1;
                    OnProgressing(upddata, pa);

                    if (r == 1)
                    {
                        DataSet af = DACClient.GetDataSet(sql);
                        // The success test is written the other way round from the upload worker,
                        // but the outcome is the same: a null read-back or a differing row count
                        // goes to the error branch further down.
                        if (af != null && af.Tables[0].Rows.Count == upddata.Tables[0].Rows.Count)
                        {
                            //数据上去之后，检测数据合法性

                            bool tab = true;
                            string err = "";
                            // The column-by-column check is the same as the upload worker's. SCxx
                            // columns and columns the local table lacks are skipped, numeric
                            // columns compare as doubles, and DateTime columns compare exactly,
                            // including seconds.
                            for (int r1 = 0; r1 < upddata.Tables[0].Rows.Count; r1++)
                            {
                                string ID = upddata.Tables[0].Rows[r1]["ID"].ToString();
                                DataRow[] dr = af.Tables[0].Select("ID = '" + ID.Replace("'", "''") + "'");
                                if (dr.Length == 0)
                                {
                                    err = "目标数据行不存在。表名称：" + upddata.Tables[0].TableName + "ID：" + ID;
                                    tab = false;
                                    break;
                                }
                                for (int j = 0; j < upddata.Tables[0].Columns.Count; j++)
                                {
                                    string strCulName = upddata.Tables[0].Columns[j].ColumnName;
                                    if (strCulName.Length == 4 && strCulName.ToUpper().IndexOf("SC") == 0)
                                        continue;
                                    if (!af.Tables[0].Columns.Contains(strCulName))
                                        continue;


                                    if (upddata.Tables[0].Rows[r1][j].ToString() != dr[0][strCulName].ToString())
                                    {
                                        err = "目标数据与源数据不一致。表名称：" + upddata.Tables[0].TableName +
                                            "ID：" +
                                            ID +
                                            "；列名称：" + strCulName +
                                            "；原始数据：" + upddata.Tables[0].Rows[r1][j].ToString() +
                                            "；目标数据：" + dr[0][strCulName].ToString() +
                                            "列的类型：" + af.Tables[0].Columns[strCulName].DataType.FullName;
                                        if (upddata.Tables[0].Rows[r1][j].ToString() == "" && dr[0][strCulName].ToString() != "")
                                        {
                                            tab = false;
                                            break;
                                        }
                                        if (upddata.Tables[0].Rows[r1][j].ToString() != "" && dr[0][strCulName].ToString() == "")
                                        {
                                            tab = false;
                                            break;
                                        }
                                        if (upddata.Tables[0].Rows[r1][j].ToString() != "" && dr[0][strCulName].ToString() != "")
                                        {
                                            Type tp = upddata.Tables[0].Columns[j].DataType;
                                            if (tp == typeof(string))
                                            {
                                                tab = false;
                                                break;
                                            }
                                            if (tp == typeof(decimal) ||
                                                tp == typeof(double) ||
                                                tp == typeof(float) ||
                                                tp == typeof(int) ||
                                                tp == typeof(short) ||
                                                tp == typeof(long))
                                            {
                                                double d1 = 0, d2 = 0;
                                                bool bo = double.TryParse(upddata.Tables[0].Rows[r1][j].ToString(), out d1);
                                                bool bo2 = double.TryParse(dr[0][strCulName].ToString(), out d2);
                                                //判断是否只有一个可以转换
                                                if ((bo && !bo2) || (!bo && bo2))
                                                {
                                                    tab = false;
                                                    break;
                                                }
                                                //判断是否两个都可以转换
                                                if (bo || bo2)
                                                {
                                                }
                                                else
                                                {
                                                    tab = false;
                                                    break;
                                                }
                                                //比较两个是否相等
                                                if (bo && bo2)
                                                {
                                                    if (d1 != d2)
                                                    {
                                                        tab = false;
                                                        break;
                                                    }
                                                }

                                            }
                                            else if (tp == typeof(DateTime))
                                            {
                                                DateTime d1 = System.DateTime.Today, d2 = System.DateTime.Today;
                                                bool bo = System.DateTime.TryParse(upddata.Tables[0].Rows[r1][j].ToString(), out d1);

                                                bool bo2 = System.DateTime.TryParse(dr[0][strCulName].ToString(), out d2);
                                                //判断是否只有一个可以转换
                                                if ((bo && !bo2) || (!bo && bo2))
                                                {
                                                    tab = false;
                                                    break;
                                                }
                                                //判断是否两个都可以转换
                                                if (bo || bo2)
                                                {
                                                }
                                                else
                                                {
                                                    tab = false;
                                                    break;
                                                }
                                                //比较两个是否相等
                                                if (bo && bo2)
                                                {
                                                    if (d1 != d2)
                                                    {
                                                        tab = false;
                                                        break;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                tab = false;
                                                break;
                                            }
                                        }
                                    }




                                }
                            }
                            if (!tab)
                            {
                                // Counts as one failed batch. The write has already returned 1, so
                                // the rows stay in the local database whatever the handler does.
                                intErrCount--;
                                TransferArgs arg = new TransferArgs();
                                arg.Finished = false;
                                arg.HaveErr = true;
                                arg.SQL = sql;
                                arg.Action = UpDownType.IMPORT;
                                arg.ExceptionString = err;
                                arg.Data = upddata;
                                arg.TableName = upddata.Tables[0].TableName;
                                arg.NotCareVersion = NotCareVersion;
                                arg.LongDataColumns = LongDataColumns;
                                OnTransferError(this, arg);
                                if (arg.Handled) //如果外部已经处理了出错信息，则不重复处理
                                {
                                    continue;
                                }
                            }
                            else
                            {
                                // Long-data files go into the local database through
                                // SaveBinaryData and SaveTextData, and only for batches that
                                // passed the check.
                                if (LongDataColumns != null)
                                {
                                    for (int l = 0; l < LongDataColumns.Count; l++)
                                    {
                                        string LongColumn = LongDataColumns[l];
                                        if (string.IsNullOrEmpty(LongColumn))
                                            continue;

                                        for (int mm = 0; mm < upddata.Tables[0].Rows.Count; mm++)
                                        {
                                            string ID = upddata.Tables[0].Rows[mm]["ID"].ToString();

                                            string vFileName = pathString + @"\" + tableName + "_"
                                                + LongColumn + "_" + ID + ".dat";
                                            if (!System.IO.File.Exists(vFileName))
                                                continue;
                                            byte[] bytesLong = FileIO.ReadFileToBytes(vFileName);
                                            if (bytesLong == null)
                                                continue;
                                            if (bytesLong.Length == 0)
                                                continue;

                                            // The binary content is stored locally against the
                                            // row's ID in the table named by the file.
                                            DataUtility.SaveBinaryData(tableName, "ID", ID, LongColumn, bytesLong, 1024 * 10);
                                        }

                                        for (int mm = 0; mm < upddata.Tables[0].Rows.Count; mm++)
                                        {
                                            string ID = upddata.Tables[0].Rows[mm]["ID"].ToString();

                                            string vFileName = pathString + @"\" + tableName + "_"
                                                + LongColumn + "_" + ID + ".txt";
                                            if (!System.IO.File.Exists(vFileName))
                                                continue;
                                            string strValue = FileIO.ReadFileToString(vFileName, "utf-8");
                                            if (strValue == null)
                                                continue;
                                            if (strValue.Length == 0)
                                                continue;

                                            DataUtility.SaveTextData(tableName, "ID", ID, LongColumn, strValue, 1024 * 10);
                                        }
                                    }
                                }

                                if (upddata != null)
                                {
                                    TransferArgs arg = new TransferArgs();
                                    arg.Finished = false;
                                    arg.HaveErr = false;
                                    arg.HaveException = false;
                                    arg.SQL = sql;
                                    arg.Action = UpDownType.IMPORT;
                                    arg.Data = upddata;
                                    arg.TableName = upddata.Tables[0].TableName;
                                    arg.NotCareVersion = NotCareVersion;
                                    arg.LongDataColumns = LongDataColumns;
                                    OnTransferAfterExcute(this, arg);
                                    if (arg.Handled)//如果外部已经处理了数据存储，则不重复处理
                                    {
                                        continue;
                                    }
                                }




                            }
                        }
                        else
                        {
                            // err names either the null read-back or both row counts, for example
                            // 100 in the batch against 97 found locally.
                            string err = "";
                            if (af == null)
                            {
                                err = "数据为空";
                            }
                            else
                            {
                                err = "行数不一致，原始：" + upddata.Tables[0].Rows.Count.ToString() + "行；目标：" + af.Tables[0].Rows.Count.ToString() + "行";
                            }
                            intErrCount--;
                            TransferArgs arg = new TransferArgs();
                            arg.Finished = false;
                            arg.HaveErr = true;
                            arg.SQL = sql;
                            arg.Action = UpDownType.IMPORT;
                            arg.ExceptionString = err;
                            arg.Data = upddata;
                            arg.TableName = upddata.Tables[0].TableName;
                            arg.NotCareVersion = NotCareVersion;
                            arg.LongDataColumns = LongDataColumns;
                            OnTransferError(this, arg);
                            if (arg.Handled) //如果外部已经处理了出错信息，则不重复处理
                            {
                                continue;
                            }
                        }

                    }
                    else
                    {
                        // On a write failure, an r below -1 is added as it stands, and anything
                        // else costs one.
                        if (r < -1)
                            intErrCount += r;
                        else
                            intErrCount--;

                        TransferArgs arg = new TransferArgs();
                        arg.Finished = false;
                        arg.HaveErr = true;
                        arg.SQL = sql;
                        arg.Action = UpDownType.IMPORT;
                        arg.Data = upddata;
                        arg.TableName = upddata.Tables[0].TableName;
                        arg.NotCareVersion = NotCareVersion;
                        arg.LongDataColumns = LongDataColumns;
                        OnTransferError(this, arg);
                        if (arg.Handled) //如果外部已经处理了出错信息，则不重复处理
                        {
                            continue;
                        }
                    }



                }


                pa.Finished = true;
                pa.CurrentValue = 0;
                OnProgressing(null, pa);
                #region 清理交换目录
                try
                {
                    System.IO.Directory.Delete(pathString, true);
                }
                catch
                {
                }
                #endregion
                // Follows the same result rule as the upload worker: a negative sum of failures,
                // or 1.
                if (intErrCount < 0)
                    return intErrCount;
                ////有失败计划的，已经返回。
                return 1;
            }
            catch (Exception ex)
            {
                // Thread aborts give 0 with no event. Any other exception raises TransferError for
                // the import and returns -1.
                if (ex.ToString().IndexOf("ThreadAbortException") != -1)
                    return 0;

                TransferArgs arg = new TransferArgs();
                arg.Finished = false;
                arg.HaveErr = true;
                arg.ExceptionString = ex.ToString();
                arg.HaveException = true;
                arg.Action = UpDownType.IMPORT;
                arg.LongDataColumns = LongDataColumns;
                OnTransferError(this, arg);
                return -1;
            }
        }

        /// <summary>
        /// 从指定的文件还原数据。
        /// </summary>
        /// <param name="FileName">文件名称，包括完整的路径信息。</param>
        /// <param name="LogText">处理数据过程中的日志文本。</param>
        /// <returns>见ExportToFile返回值说明</returns>
        public int ImportDataFromFile(string FileName, bool NotCareVersion, out string LogText)
        {
            // Restores every table from an outer package into the local database. It mirrors the
            // public UpLoadFromFile without any remote login: unpack, read the .inf list, raise
            // BeforeDo, import each .tbl, log, raise TransferFinished and delete the temp folder.
            // Returns 0 for a missing file, an unreadable list or a handled BeforeDo, -1 on an
            // exception, and 1 otherwise.
            LogText = "";
            try
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                if (!System.IO.File.Exists(FileName))
                {
                    return 0;
                }
                //临时存储文件的目录
                string pathString = ClientLoginInfo.LocalStartPath.TrimEnd(@"\".ToCharArray()) + @"\temp\" + Guid.NewGuid().ToString();
                if (!System.IO.Directory.Exists(pathString))
                {
                    System.IO.Directory.CreateDirectory(pathString);
                }
                //解压此类型的文件
                DnsFile pf = new DnsFile();
                // Unpacking creates the per-table .tbl packages and the .inf file in this folder.
                pf.UnPackage(FileName, pathString);

                string s1 = pathString + @"\" + @"9E199201-59C9-460F-9528-C018D091257C" +
                    ".inf";
                //数据DataSet
                byte[] buffs = FileIO.ReadFileToBytes(s1);
                object oTables = Cyroto.Common.Encoder.Serialize.DeSerializeFromBytes(buffs);
                if (oTables == null)
                {
                    return 0;
                }
                // Only a Dictionary<string, TableProperty> is accepted. Any other deserialized
                // object ends the call with 0 and no events.
                if (!(oTables is Dictionary<string, TableProperty>))
                {
                    return 0;// 参数类型不对
                }

                Dictionary<string, TableProperty> Tables = (Dictionary<string, TableProperty>)oTables;

                string[] tbl = new string[Tables.Count];
                Tables.Keys.CopyTo(tbl, 0);

                Cyroto.Interfaces.Interfaces.ProgressArgs outerpa = new Cyroto.Interfaces.Interfaces.ProgressArgs();
                outerpa.MaxNum = tbl.Length;
                outerpa.CurrentValue = 0;
                OnOuterProgressing(null, outerpa);

                TransferArgs Arg = new TransferArgs();
                Arg.Tables = Tables;
                Arg.NotCareVersion = NotCareVersion;
                OnBeforeDo(this, Arg);
                if (Arg.Handled)
                    return 0;


                for (int i = 0; i < tbl.Length; i++)
                {
                    string strTableName = tbl[i];
                    TableProperty tp = Tables[strTableName];

                    string Condition = tp.Condition;
                    List<string> LongDataColumns = tp.LongDataColumns;

                    string itemFileName = pathString + @"\" + strTableName + ".tbl";
                    // Tables listed in the .inf without a .tbl, because they were exported with no
                    // rows, are skipped without a log line.
                    if (!System.IO.File.Exists(itemFileName))
                        continue;


                    // Runs the per-table import, with the one NotCareVersion value applied to
                    // every table.
                    int r = ImportDataFromFile(itemFileName, LongDataColumns, NotCareVersion);
                    if (r < 0)
                    {
                        sb.AppendLine(strTableName + " 还原失败！");
                    }
                    else
                    {
                        // A result of 0 is logged as success, so a table whose batches were all
                        // filtered out or handled still reads as restored.
                        sb.AppendLine(strTableName + " 还原成功！");
                    }
                    outerpa.CurrentValue = i + 1;
                    OnOuterProgressing(itemFileName, outerpa);







                }
                LogText = sb.ToString();
                string logPath = ClientLoginInfo.LocalStartPath.TrimEnd(@"\".ToCharArray()) + @"\log\updatafile";
                if (!System.IO.Directory.Exists(logPath))
                {
                    System.IO.Directory.CreateDirectory(logPath);
                }
                string logFileName = logPath + @"\UpDateLog.log";
                FileIO.AppendFile(LogText, "utf-8", logFileName);

                outerpa.Finished = true;
                OnOuterProgressing(null, outerpa);


                Cyroto.Interfaces.Interfaces.TransferArgs args =
                    new Cyroto.Interfaces.Interfaces.TransferArgs();
                args.Finished = true;
                args.Action = UpDownType.IMPORT;
                args.Tables = Tables;
                OnTransferFinished(this, args);

                #region 清理交换目录
                try
                {
                    System.IO.Directory.Delete(pathString, true);
                }
                catch
                {
                }
                #endregion
                //有失败计划的，已经返回。
                return 1;

            }
            catch (Exception ex)
            {
                // The exception path reports the error and a finished event, then returns -1.
                // Unlike the export and download paths, the table dictionary is not attached here.
                if (ex.ToString().IndexOf("ThreadAbortException") != -1)
                    return 0;


                TransferArgs arg = new TransferArgs();
                arg.Finished = true;
                arg.HaveErr = true;
                arg.ExceptionString = ex.ToString();
                arg.HaveException = true;
                arg.Action = UpDownType.IMPORT;
                OnTransferError(this, arg);


                Cyroto.Interfaces.Interfaces.TransferArgs args =
                   new Cyroto.Interfaces.Interfaces.TransferArgs();
                args.Finished = true;
                args.HaveException = true;
                args.ExceptionString = ex.ToString();
                args.Action = UpDownType.IMPORT;
                args.HaveErr = true;
                OnTransferFinished(this, args);

                return -1;
            }
        }
        #endregion


        #region 由用户决定是否需要重新登录服务器
        /// <summary>
        /// Read by the public UpLoadFromFile, DownLoad and UpLoad to decide whether to log in again
        /// on each call.
        /// </summary>
        public bool ReLoadUser
        {
            get
            {
                return _ReLoad;
            }
            set
            {
                _ReLoad = value;
            }
        }
        #endregion

        #region 下载远程服务器上面数据
        /// <summary>
        /// 运行于一个线程
        /// 从远程服务器下载某个表的数据
        /// </summary>
        /// <param name="TableName">表名称</param>
        /// <param name="Condition">条件</param>
        /// <param name="LongDataColumns">存储大量的数据的列的名称数据，如果要下载图像列或其他大量的列，那么将列的名称写入这个列表。</param>
        /// <returns>
        /// 返回-1表示出现异常了
        /// 否则根据执行情况，不再修改版本的记录行数的负数或 1
        /// </returns>
        private int DownLoad(string TableName, string Condition, List<string> LongDataColumns, bool NotCareVersion)
        {
            // Copies the rows of one remote table into the local database in batches. The remote
            // ID list is read first with Condition. Each batch is then version-filtered against
            // the local copy, fetched in full from the remote server, written locally, read back
            // locally and checked, and its long-data columns are copied from remote to local.
            // Returns 0 when nothing matches, -1 on a null remote result or an exception, the
            // negative error sum for failed batches, and 1 otherwise.
            try
            {
                //获取需要继续传送的表
                //准备获取数据的SQL
                string sql = @"SELECT ID,SCAP,SCCT FROM " + TableName;
                sql += @" WHERE 1 = 1 ";
                // Condition is wrapped in parentheses and ANDed with 1 = 1, so an empty or null
                // Condition selects the whole table.
                if (!String.IsNullOrEmpty(Condition))
                {
                    sql = sql + @" AND (" + Condition + @")";
                }
                DataSet ds = DACClient.GetDataSetRemote(sql);
                if (ds == null)
                {
                    return -1;
                }
                //如果某个版本的修改未返回数据，表示跳过此版本的修改。
                if (ds.Tables[0].Rows.Count == 0)
                {
                    return 0;
                }


  
                // For example, 1,050 remote IDs at 500 per batch give 3 batches, of 500, 500 and
                // 50 rows.
                int intTimes = ds.Tables[0].Rows.Count / NumPerTime + 1;

                ProgressArgs pa = new ProgressArgs();
                pa.MaxNum = intTimes;
                pa.CurrentValue = 0;
                OnProgressing(null, pa);

                int intErrCount = 0;
                for (int i = 0; i < intTimes; i++)
                {
                    // The per-batch query text starts fresh on each iteration, so conditions from
                    // an earlier batch never carry over.
                    string ss = @"SELECT ID,SCAP,SCCT FROM " + TableName + @" WHERE 1 = 1 ";
                    string strCon = "";
                    System.Collections.Generic.List<string> lstR = new System.Collections.Generic.List<string>();
                    for (int j = 0; j < NumPerTime; j++)
                    {
                        int intCurrentIndex = i * NumPerTime + j;
                        if (intCurrentIndex < ds.Tables[0].Rows.Count)
                        {
                            string ID = ds.Tables[0].Rows[intCurrentIndex]["ID"].ToString();
                            strCon += " ID = '" + ID.Replace("'", "''") + "' OR ";
                            if (!lstR.Contains(ID))
                            {
                                lstR.Add(ID);
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                    strCon = strCon.Trim().TrimEnd(@"OR".ToCharArray());
                    if (!String.IsNullOrEmpty(strCon))
                    {
                        ss += @" AND (" + strCon + @")";
                    }
                    else
                    {
                        continue;
                    }

                    // Versions are looked up in the local database, which is the download target.
                    // A local SCAP equal to or above the remote one drops the row.
                    DataSet d = DACClient.GetDataSet(ss);
                    for (int u = lstR.Count - 1; u >= 0; u--)
                    {
                        string ID = lstR[u];
                        DataRow[] dr = d.Tables[0].Select("ID = '" + ID.Replace("'", "''") + "'");
                        if (dr.Length == 0)
                        {

                            continue;
                        }
                        // The remote SCAP is the source version: remote 7 against local 6
                        // downloads, and 6 against 6 skips. An empty remote SCAP always skips. An
                        // empty local SCAP lets the row through to the SCCT test.
                        if (!NotCareVersion)
                        {
                            string apver = dr[0]["SCAP"].ToString();
                            DataRow[] drin = ds.Tables[0].Select("ID = '" + ID.Replace("'", "''") + "'");
                            string apin = drin[0]["SCAP"].ToString();
                            try
                            {
                                if (apin == "")
                                {
                                    lstR.Remove(ID);
                                    continue;
                                }
                                if (apver != "")
                                {
                                    double dapver = double.Parse(apver);
                                    double dapin = double.Parse(apin);
                                    if (dapin <= dapver)
                                    {
                                        lstR.Remove(ID);
                                        continue;//修改版本小于目前数据库，不需下载
                                    }
                                }
                            }
                            catch
                            {
                            }
                            string scct = dr[0]["SCCT"].ToString();

                            // Checks the local row's SCCT. Rows absent locally were kept earlier
                            // and never reach this test.
                            if (scct == "64")
                            {
                                lstR.Remove(ID);//删除的记录不需下载
                            }
                            else
                            {
                            }

                        }
                        else
                        {
                        }
                    }
                    //开始最后的下载工作
                    string strCon2 = "";
                    for (int u = 0; u < lstR.Count; u++)
                    {
                        strCon2 += " ID ='" + lstR[u].Replace("'", "''") + "' OR ";
                    }
                    strCon2 = strCon2.Trim().TrimEnd(@"OR".ToCharArray());
                    // The full-row query for the surviving IDs. It runs against the remote server
                    // for the fetch and against the local database for the read-back.
                    string sql2 = @"SELECT * FROM " + TableName + @" WHERE 1 = 1 ";
                    if (!String.IsNullOrEmpty(strCon2))
                    {
                        sql2 = sql2 + @" AND (" + strCon2 + @")";
                    }
                    else
                    {
                        continue;
                    }

                    DataSet ds2 = DACClient.GetDataSetRemote(sql2);

                    // A null fetch ends the whole table with -1, even though earlier batches may
                    // already have been written locally.
                    if (ds2 == null)
                        return -1;
                    if (ds2.Tables[0].Rows.Count == 0)
                    {
                        continue;
                    }
                    // Progress is reported only for batches that reach this point, with the
                    // fetched rows as sender.
                    pa.CurrentValue = i + 1;
                    OnProgressing(ds2, pa);


                    if (ds2 != null)
                    {
                        TransferArgs arg = new TransferArgs();
                        arg.Finished = false;
                        arg.HaveErr = false;
                        arg.HaveException = false;
                        arg.SQL = sql2;
                        arg.Action = UpDownType.DOWNLOAD;
                        arg.Data = ds2;
                        arg.TableName = ds2.Tables[0].TableName;
                        arg.NotCareVersion = NotCareVersion;
                        arg.LongDataColumns = LongDataColumns;
                        OnTransferBeforeExcute(this, arg);
                        if (arg.Handled) //如果外部已经处理了数据存储，则不重复处理
                        {
                            continue;
                        }
                    }
                    // Writes the fetched rows locally and passes NotCareVersion through to the
                    // write.
                    int r = DACClient.DownloadRows100(ds2, NotCareVersion);


                    if (r == 1)
                    {
                        // Reads the same IDs back from the local database for the check.
                        DataSet af = DACClient.GetDataSet(sql2);
                        if (af != null && af.Tables[0].Rows.Count == ds2.Tables[0].Rows.Count)
                        {
                            //数据下来之后，检测数据合法性

                            bool tab = true;
                            string err = "";
                            for (int r1 = 0; r1 < ds2.Tables[0].Rows.Count; r1++)
                            {
                                string ID = ds2.Tables[0].Rows[r1]["ID"].ToString();
                                DataRow[] dr = af.Tables[0].Select("ID = '" + ID.Replace("'", "''") + "'");
                                if (dr.Length == 0)
                                {
                                    err = "目标数据行不存在。表名称：" + ds2.Tables[0].TableName + "ID：" + ID;
                                    tab = false;
                                    break;
                                }
                                // Uses the same column check as the file workers, except that the
                                // DateTime rule below ignores seconds.
                                for (int j = 0; j < ds2.Tables[0].Columns.Count; j++)
                                {
                                    string strCulName = ds2.Tables[0].Columns[j].ColumnName;
                                    if (strCulName.Length == 4 && strCulName.ToUpper().IndexOf("SC") == 0)
                                        continue;
                                    if (!af.Tables[0].Columns.Contains(strCulName))
                                        continue;


                                    if (ds2.Tables[0].Rows[r1][j].ToString() != dr[0][strCulName].ToString())
                                    {
                                        err = "目标数据与源数据不一致。表名称：" + ds2.Tables[0].TableName +
                                            "ID：" +
                                            ID +
                                            "；列名称：" + strCulName +
                                            "；原始数据：" + ds2.Tables[0].Rows[r1][j].ToString() +
                                            "；目标数据：" + dr[0][strCulName].ToString() +
                                            "列的类型：" + af.Tables[0].Columns[strCulName].DataType.FullName;
                                        if (ds2.Tables[0].Rows[r1][j].ToString() == "" && dr[0][strCulName].ToString() != "")
                                        {
                                            tab = false;
                                            break;
                                        }
                                        if (ds2.Tables[0].Rows[r1][j].ToString() != "" && dr[0][strCulName].ToString() == "")
                                        {
                                            tab = false;
                                            break;
                                        }
                                        if (ds2.Tables[0].Rows[r1][j].ToString() != "" && dr[0][strCulName].ToString() != "")
                                        {
                                            Type tp = ds2.Tables[0].Columns[j].DataType;
                                            if (tp == typeof(string))
                                            {
                                                tab = false;
                                                break;
                                            }
                                            if (tp == typeof(decimal) ||
                                                tp == typeof(double) ||
                                                tp == typeof(float) ||
                                                tp == typeof(int) ||
                                                tp == typeof(short) ||
                                                tp == typeof(long))
                                            {
                                                double d1 = 0, d2 = 0;
                                                bool bo = double.TryParse(ds2.Tables[0].Rows[r1][j].ToString(), out d1);
                                                bool bo2 = double.TryParse(dr[0][strCulName].ToString(), out d2);
                                                //判断是否只有一个可以转换
                                                if ((bo && !bo2) || (!bo && bo2))
                                                {
                                                    tab = false;
                                                    break;
                                                }
                                                //判断是否两个都可以转换
                                                if (bo || bo2)
                                                {
                                                }
                                                else
                                                {
                                                    tab = false;
                                                    break;
                                                }
                                                //比较两个是否相等
                                                if (bo && bo2)
                                                {
                                                    if (d1 != d2)
                                                    {
                                                        tab = false;
                                                        break;
                                                    }
                                                }

                                            }
                                            else if (tp == typeof(DateTime))
                                            {
                                                DateTime d1 = System.DateTime.Today, d2 = System.DateTime.Today;
                                                bool bo = System.DateTime.TryParse(ds2.Tables[0].Rows[r1][j].ToString(), out d1);

                                                bool bo2 = System.DateTime.TryParse(dr[0][strCulName].ToString(), out d2);
                                                //判断是否只有一个可以转换
                                                if ((bo && !bo2) || (!bo && bo2))
                                                {
                                                    tab = false;
                                                    break;
                                                }
                                                //判断是否两个都可以转换
                                                if (bo || bo2)
                                                {
                                                }
                                                else
                                                {
                                                    tab = false;
                                                    break;
                                                }
                                                //比较两个是否相等（精确到分钟）
                                                if (bo && bo2)
                                                {
                                                    // Dates match when they agree to the minute. On the
                                                    // same day, 10:15:05 and 10:15:59 pass, while
                                                    // 10:15:59 and 10:16:00 fail.
                                                    if (d1.Year != d2.Year || d1.Month != d2.Month || d1.Day != d2.Day || d1.Hour != d2.Hour || d1.Minute != d2.Minute)
                                                    {
                                                        tab = false;
                                                        break;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                tab = false;
                                                break;
                                            }
                                        }
                                    }




                                }
                            }
                            if (!tab)
                            {
                                // A failed check counts as one. The data are already in the local
                                // database, since the write returned 1.
                                intErrCount--;
                                TransferArgs arg = new TransferArgs();
                                arg.Finished = false;
                                arg.HaveErr = true;
                                arg.SQL = sql2;
                                arg.Action = UpDownType.DOWNLOAD;
                                arg.ExceptionString = err;
                                arg.Data = ds2;
                                arg.TableName = ds2.Tables[0].TableName;
                                arg.NotCareVersion = NotCareVersion;
                                arg.LongDataColumns = LongDataColumns;
                                OnTransferError(this, arg);
                                if (arg.Handled) //如果外部已经处理了数据存储，则不重复处理
                                {
                                    continue;
                                }
                            }
                            else
                            {
                                #region 首先处理大数据
                                // Long data moves from remote to local. For each listed column and
                                // row, HaveBinaryFileRemote and HaveTxtFileRemote decide whether
                                // to fetch, and null or empty content is not saved.
                                if (LongDataColumns != null)
                                {
                                    for (int l = 0; l < LongDataColumns.Count; l++)
                                    {
                                        string LongColumn = LongDataColumns[l];
                                        if (string.IsNullOrEmpty(LongColumn))
                                            continue;

                                        for (int mm = 0; mm < ds2.Tables[0].Rows.Count; mm++)
                                        {
                                            string ID = ds2.Tables[0].Rows[mm]["ID"].ToString();
                                            if (!DACClient.HaveBinaryFileRemote(TableName, LongColumn, ID))
                                                continue;
                                            byte[] bytesLong = DataUtility.RemoteGetBinaryData(TableName, "ID", ID, LongColumn, 1024 * 10);
                                            if (bytesLong == null)
                                                continue;
                                            if (bytesLong.Length == 0)
                                                continue;
                                            // The local save passes 1024 * 100 while the remote
                                            // fetch passes 1024 * 10; both values go straight to
                                            // DataUtility.
                                            DataUtility.SaveBinaryData(TableName, "ID", ID, LongColumn, bytesLong, 1024 * 100);
                                        }


                                        for (int mm = 0; mm < ds2.Tables[0].Rows.Count; mm++)
                                        {
                                            string ID = ds2.Tables[0].Rows[mm]["ID"].ToString();
                                            if (!DACClient.HaveTxtFileRemote(TableName, LongColumn, ID))
                                                continue;
                                            string strValue = DataUtility.RemoteGetTxtDatas(TableName, "ID", ID, LongColumn, 1024 * 10);
                                            if (strValue == null)
                                                continue;
                                            if (strValue.Length == 0)
                                                continue;
                                            DataUtility.SaveTextData(TableName, "ID", ID, LongColumn, strValue, 1024 * 100);
                                        }
                                    }
                                }
                                #endregion
                                // Raised only for checked batches, after their long data have been
                                // copied.
                                if (ds2 != null)
                                {
                                    TransferArgs arg = new TransferArgs();
                                    arg.Finished = false;
                                    arg.HaveErr = false;
                                    arg.HaveException = false;
                                    arg.SQL = sql2;
                                    arg.Action = UpDownType.DOWNLOAD;
                                    arg.Data = ds2;
                                    arg.TableName = ds2.Tables[0].TableName;
                                    arg.NotCareVersion = NotCareVersion;
                                    arg.LongDataColumns = LongDataColumns;
                                    OnTransferAfterExcute(this, arg);
                                    if (arg.Handled) //如果外部已经处理了数据存储，则不重复处理
                                    {
                                        continue;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // err says whether the local read-back was null, or gives both counts,
                            // for example 100 downloaded against 99 found.
                            string err = "";
                            if (af == null)
                            {
                                err = "数据为空";
                            }
                            else
                            {
                                err = "行数不一致，原始：" + ds2.Tables[0].Rows.Count.ToString() + "行；目标：" + af.Tables[0].Rows.Count.ToString() + "行";
                            }
                            intErrCount--;
                            TransferArgs arg = new TransferArgs();
                            arg.Finished = false;
                            arg.HaveErr = true;
                            arg.SQL = sql2;
                            arg.Action = UpDownType.DOWNLOAD;
                            arg.ExceptionString = err;
                            arg.Data = ds2;
                            arg.TableName = ds2.Tables[0].TableName;
                            arg.NotCareVersion = NotCareVersion;
                            arg.LongDataColumns = LongDataColumns;
                            OnTransferError(this, arg);
                            if (arg.Handled) //如果外部已经处理了出错信息，则不重复处理
                            {
                                continue;
                            }
                        }
                    }
                    else
                    {
                        // A download result below -1 is added as it stands, and 0 or -1 costs one.
                        if (r < -1)
                            intErrCount += r;
                        else
                            intErrCount--;
                        TransferArgs arg = new TransferArgs();
                        arg.Finished = false;
                        arg.HaveErr = true;
                        arg.SQL = sql2;
                        arg.Action = UpDownType.DOWNLOAD;
                        arg.Data = ds2;
                        arg.TableName = ds2.Tables[0].TableName;
                        arg.NotCareVersion = NotCareVersion;
                        arg.LongDataColumns = LongDataColumns;
                        OnTransferError(this, arg);
                        if (arg.Handled) //如果外部已经处理了出错信息，则不重复处理
                        {
                            continue;
                        }
                    }
                }

                pa.Finished = true;
                pa.CurrentValue = 0;
                OnProgressing(null, pa);
                //有失败计划的，已经返回。
                if (intErrCount < 0)
                    return intErrCount;
                return 1;
            }
            catch (Exception ex)
            {
                // Thread aborts end the table with 0 and no event. Other exceptions raise
                // TransferError with the long-data column list and return -1.
                if (ex.ToString().IndexOf("ThreadAbortException") != -1)
                    return 0;


                TransferArgs arg = new TransferArgs();
                arg.Finished = false;
                arg.HaveErr = true;
                arg.ExceptionString = ex.ToString();
                arg.LongDataColumns = LongDataColumns;
                arg.HaveException = true;
                arg.Action = UpDownType.DOWNLOAD;
                OnTransferError(this, arg);
                return -1;
            }
        }

        /// <summary>
        /// 从远程服务器下载指定的数据
        /// </summary>
        /// <param name="Tables">字典参数</param>
        /// <param name="LogText">操作过程中的日志数据。</param>
        /// <returns>-1出现错误 0没有数据(数据库已经更新)，1数据已经被同步(下载到了本地数据库).</returns>
        public int DownLoad(Dictionary<string, TableProperty> Tables, bool NotCareVersion, out string LogText)
        {
            // Downloads every table in Tables from the remote server. The login runs before the
            // try block, so an exception thrown by LoginRemoteServer reaches the caller instead of
            // TransferError. Returns -1 on a failed login or an exception, 0 when BeforeDo is
            // handled, and 1 otherwise; failed tables are listed only in LogText and the log file.
            LogText = "";
            if (ReLoadUser)
            {
                // If the lookup fails, the initial literal stays in place, as in UpLoadFromFile.
                string password = "REMOTE_PASSWORD_PLACEHOLDER";
                try
                {
                    password = ClientConfig.GetRemotePassWord(ClientLoginInfo.AppKey);
                }
                catch
                {
                }
                bool b = Cyroto.Services.Agent.LoginRemoteServer("Downloader", password);
                if (!b)
                {
                    MessageBox.Show("无法登录到远程服务器,无法下载！", "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return -1;
                }
            }
            else
            {
                // This path sets the shared HaveLogin flag after a successful login, so later
                // calls on any instance with ReLoadUser false skip the login.
                if (!ClientLoginInfo.HaveLogin)
                {
                    string password = "REMOTE_PASSWORD_PLACEHOLDER";
                    try
                    {
                        password = ClientConfig.GetRemotePassWord(ClientLoginInfo.AppKey);
                    }
                    catch
                    {
                    }
                    bool b = Cyroto.Services.Agent.LoginRemoteServer("Downloader", password);
                    if (!b)
                    {
                        MessageBox.Show("无法登录到远程服务器,无法下载！", "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return -1;
                    }
                    ClientLoginInfo.HaveLogin = true;
                }
            }

            try
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                string[] tbl = new string[Tables.Count];
                Tables.Keys.CopyTo(tbl, 0);

                Cyroto.Interfaces.Interfaces.ProgressArgs outerpa = new Cyroto.Interfaces.Interfaces.ProgressArgs();
                outerpa.MaxNum = tbl.Length;
                outerpa.CurrentValue = 0;
                OnOuterProgressing(null, outerpa);

                TransferArgs Arg = new TransferArgs();
                Arg.Tables = Tables;
                Arg.NotCareVersion = NotCareVersion;
                OnBeforeDo(this, Arg);
                if (Arg.Handled)
                    return 0;


                for (int i = 0; i < tbl.Length; i++)
                {
                    string strTableName = tbl[i];
                    TableProperty tp = Tables[strTableName];

                    string Condition = tp.Condition;
                    List<string> LongDataColumns = tp.LongDataColumns;

                    // Unlike the file-based methods, there is no existence test: every dictionary
                    // entry is processed with its own Condition and long-data columns.
                    int r = DownLoad(strTableName, Condition, LongDataColumns, NotCareVersion);
                    if (r < 0)
                    {
                        sb.AppendLine(strTableName + " 下载失败！");
                    }
                    else
                    {
                        sb.AppendLine(strTableName + " 下载成功！");
                    }
                    outerpa.CurrentValue = i + 1;
                    // The outer progress report passes a null sender here, not a file name.
                    OnOuterProgressing(null, outerpa);
                }

                LogText = sb.ToString();
                string logPath = ClientLoginInfo.LocalStartPath.TrimEnd(@"\".ToCharArray()) + @"\log\updatafile";
                if (!System.IO.Directory.Exists(logPath))
                {
                    System.IO.Directory.CreateDirectory(logPath);
                }
                string logFileName = logPath + @"\UpDateLog.log";
                FileIO.AppendFile(LogText, "utf-8", logFileName);

                outerpa.Finished = true;
                OnOuterProgressing(null, outerpa);


                Cyroto.Interfaces.Interfaces.TransferArgs args =
                    new Cyroto.Interfaces.Interfaces.TransferArgs();
                args.Finished = true;
                args.Tables = Tables;
                args.Action = UpDownType.DOWNLOAD;
                OnTransferFinished(this, args);
                return 1;
            }
            catch (Exception ex)
            {
                if (ex.ToString().IndexOf("ThreadAbortException") != -1)
                    return 0;

                // Both events carry Tables on this exception path.
                TransferArgs arg = new TransferArgs();
                arg.Finished = true;
                arg.HaveErr = true;
                arg.ExceptionString = ex.ToString();
                arg.HaveException = true;
                arg.Action = UpDownType.DOWNLOAD;
                arg.Tables = Tables;
                OnTransferError(this, arg);


                Cyroto.Interfaces.Interfaces.TransferArgs args =
                   new Cyroto.Interfaces.Interfaces.TransferArgs();
                args.Finished = true;
                args.HaveException = true;
                args.ExceptionString = ex.ToString();
                args.Action = UpDownType.DOWNLOAD;
                args.HaveErr = true;
                args.Tables = Tables;
                OnTransferFinished(this, args);
                return -1;
            }
        }
        #endregion

        #region 上传本地数据到远程服务器
        /// <summary>
        /// 将本地某个表的数据上传到远程服务器
        /// </summary>
        /// <param name="TableName">表名称</param>
        /// <param name="Condition">条件</param>
        /// <param name="LongDataColumns">存储大量的数据的列的名称数据，如果要上传图像列或其他大量的列，那么将列的名称写入这个列表。</param>
        /// <returns>
        /// 返回-1表示出现异常了
        /// 否则根据执行情况，不再修改版本的记录行数的负数或 1
        /// </returns>
        private int UpLoad(string TableName, string Condition, List<string> LongDataColumns, bool NotCareVersion)
        {
            // Sends the rows of one local table to the remote server in batches. It selects
            // candidate IDs locally, drops those the remote version rules reject, fetches the full
            // local rows, uploads them, reads them back from the remote server and checks them,
            // copies long data from local to remote, raises TransferAfterExcute, and finally sets
            // SCCT to 32 on the sent rows locally. Returns 0 when nothing qualifies, -1 on a null
            // local result or an exception, the negative error sum for failed batches, and 1
            // otherwise.
            try
            {
                //准备获取数据的SQL
                string sql = @"SELECT ID,SCAP,SCCT FROM " + TableName;
                // Without NotCareVersion, only rows whose SCCT is 1 or 2 are candidates. With it,
                // every row matching Condition is a candidate, and the version filter below is
                // skipped as well.
                if (!NotCareVersion)
                    sql += @" WHERE (SCCT = 1 OR  SCCT =2)";
                else
                    sql += @" WHERE (1=1)";
                if (!String.IsNullOrEmpty(Condition))
                {
                    sql = sql + @" AND (" + Condition + @")";
                }
                DataSet ds = DACClient.GetDataSet(sql);
                if (ds == null)
                {
                    return -1;
                }
                //没有需要上传的数据
                if (ds.Tables[0].Rows.Count == 0)
                {
                    return 0;
                }

                int intTimes = ds.Tables[0].Rows.Count / NumPerTime + 1;

                ProgressArgs pa = new ProgressArgs();
                pa.MaxNum = intTimes;
                pa.CurrentValue = 0;
                OnProgressing(null, pa);

                int intErrCount = 0;
                for (int i = 0; i < intTimes; i++)
                {
                    string strCon = "";
                    List<string> lstR = new List<string>();
                    for (int j = 0; j < NumPerTime; j++)
                    {
                        int intCurrentIndex = i * NumPerTime + j;
                        if (intCurrentIndex < ds.Tables[0].Rows.Count)
                        {
                            string ID = ds.Tables[0].Rows[intCurrentIndex]["ID"].ToString();
                            strCon += " ID = '" + ID.Replace("'", "''") + "' OR";
                            if (!lstR.Contains(ID))
                            {
                                lstR.Add(ID);
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                    strCon = strCon.Trim().TrimEnd(@"OR".ToCharArray());
                    string ss = @"SELECT ID,SCAP,SCCT FROM " + TableName;
                    ss += @" WHERE 1 = 1 ";
                    if (!String.IsNullOrEmpty(strCon))
                    {
                        ss += @" AND (" + strCon + @")";
                    }
                    else
                    {
                        continue;
                    }

                    // The version lookup reads the remote server. A remote SCAP at or above the
                    // local one drops the row, and so does a remote SCCT of 64.
                    DataSet d = DACClient.GetDataSetRemote(ss);
                    for (int u = lstR.Count - 1; u >= 0; u--)
                    {
                        string ID = lstR[u];
                        DataRow[] dr = d.Tables[0].Select("ID = '" + ID.Replace("'", "''") + "'");
                        if (dr.Length == 0)
                        {
                            continue;
                        }
                        // Local 8 against remote 7 uploads, and 7 against 7 is dropped. An empty
                        // local SCAP is dropped, and an empty remote SCAP skips the comparison.
                        if (!NotCareVersion)
                        {
                            string apver = dr[0]["SCAP"].ToString();
                            DataRow[] drin = ds.Tables[0].Select("ID = '" + ID.Replace("'", "''") + "'");
                            string apin = drin[0]["SCAP"].ToString();
                            try
                            {
                                if (apin == "")
                                {
                                    lstR.Remove(ID);
                                    continue;
                                }
                                if (apver != "")
                                {
                                    double dapver = double.Parse(apver);
                                    double dapin = double.Parse(apin);
                                    if (dapin <= dapver)
                                    {
                                        lstR.Remove(ID);
                                        continue;//修改版本不高于服务器，不需上传
                                    }
                                }
                            }
                            catch
                            {
                            }
                            string scct = dr[0]["SCCT"].ToString();

                            if (scct == "64")
                            {
                                lstR.Remove(ID);//服务器上已删除的记录不需上传
                            }
                        }
                    }
                    //开始最后的上传工作
                    string sql2 = @"SELECT * FROM " + TableName;
                    // Builds the full-row query for the surviving local IDs. The same text later
                    // reselects those rows on the remote server for the read-back.
                    sql2 += @" WHERE 1 = 1 ";
                    string strCon2 = "";
                    for (int u = 0; u < lstR.Count; u++)
                    {
                        strCon2 += " ID = '" + lstR[u].Replace("'", "''") + "' OR ";
                    }
                    strCon2 = strCon2.Trim().TrimEnd(@"OR".ToCharArray());
                    if (!String.IsNullOrEmpty(strCon2))
                    {
                        sql2 = sql2 + @" AND (" + strCon2 + @")";
                    }
                    else
                    {
                        continue;
                    }

                    DataSet ds2 = DACClient.GetDataSet(sql2);

                    // A null local fetch abandons the table with -1, even if earlier batches were
                    // already uploaded and marked.
                    if (ds2 == null)
                        return -1;
                    if (ds2.Tables[0].Rows.Count == 0)
                    {
                        continue;
                    }
                    pa.CurrentValue = i + 1;
                    OnProgressing(ds2, pa);

                    if (ds2 != null)
                    {
                        TransferArgs arg = new TransferArgs();
                        arg.Finished = false;
                        arg.HaveErr = false;
                        arg.HaveException = false;
                        arg.SQL = sql2;
                        arg.Action = UpDownType.UPLOAD;
                        arg.Data = ds2;
                        arg.TableName = ds2.Tables[0].TableName;
                        arg.NotCareVersion = NotCareVersion;
                        arg.LongDataColumns = LongDataColumns;
                        OnTransferBeforeExcute(this, arg);
                        if (arg.Handled) //如果外部已经处理了数据存储，则不重复处理
                        {
                            continue;
                        }
                    }
                    // Uploads the batch; only a result of 1 counts as success.
                    int r = DACClient.UploadRows100Remote(ds2, NotCareVersion);

                    if (r == 1)
                    {
                        DataSet af = DACClient.GetDataSetRemote(sql2);
                        if (af != null && af.Tables[0].Rows.Count == ds2.Tables[0].Rows.Count)
                        {
                            //数据上去之后，检测数据合法性

                            bool tab = true;
                            string err = "";
                            for (int r1 = 0; r1 < ds2.Tables[0].Rows.Count; r1++)
                            {
                                string ID = ds2.Tables[0].Rows[r1]["ID"].ToString();
                                DataRow[] dr = af.Tables[0].Select("ID = '" + ID.Replace("'", "''") + "'");
                                if (dr.Length == 0)
                                {
                                    err = "目标数据行不存在。表名称：" + ds2.Tables[0].TableName + "ID：" + ID;
                                    tab = false;
                                    break;
                                }
                                for (int j = 0; j < ds2.Tables[0].Columns.Count; j++)
                                {
                                    string strCulName = ds2.Tables[0].Columns[j].ColumnName;
                                    if (strCulName.Length == 4 && strCulName.ToUpper().IndexOf("SC") == 0)
                                        continue;
                                    if (!af.Tables[0].Columns.Contains(strCulName))
                                        continue;

                                    // source and target are computed once per column. The rules
                                    // below are a compact form of those in the file-based workers
                                    // and give the same outcomes.
                                    string source = ds2.Tables[0].Rows[r1][j].ToString();
                                    string target = dr[0][strCulName].ToString();
                                    if (source != target)
                                    {
                                        err = "目标数据与源数据不一致。表名称：" + ds2.Tables[0].TableName +
                                            "ID：" +
                                            ID +
                                            "；列名称：" + strCulName +
                                            "；原始数据：" + source +
                                            "；目标数据：" + target +
                                            "列的类型：" + af.Tables[0].Columns[strCulName].DataType.FullName;
                                        if ((source == "" && target != "") || (source != "" && target == ""))
                                        {
                                            tab = false;
                                            break;
                                        }
                                        if (source != "" && target != "")
                                        {
                                            Type tp = ds2.Tables[0].Columns[j].DataType;
                                            if (tp == typeof(string))
                                            {
                                                tab = false;
                                                break;
                                            }
                                            if (tp == typeof(decimal) ||
                                                tp == typeof(double) ||
                                                tp == typeof(float) ||
                                                tp == typeof(int) ||
                                                tp == typeof(short) ||
                                                tp == typeof(long))
                                            {
                                                // A numeric pair passes only if both sides parse and
                                                // are equal: 2.0 and 2 pass, 2 and 2.01 fail, and
                                                // text that will not parse fails.
                                                double d1 = 0, d2 = 0;
                                                bool bo = double.TryParse(source, out d1);
                                                bool bo2 = double.TryParse(target, out d2);
                                                //两个都必须可以转换，且相等
                                                if (!bo || !bo2 || d1 != d2)
                                                {
                                                    tab = false;
                                                    break;
                                                }
                                            }
                                            else if (tp == typeof(DateTime))
                                            {
                                                // DateTime values must parse on both sides and match
                                                // exactly, seconds included.
                                                DateTime d1 = System.DateTime.Today, d2 = System.DateTime.Today;
                                                bool bo = System.DateTime.TryParse(source, out d1);
                                                bool bo2 = System.DateTime.TryParse(target, out d2);
                                                //两个都必须可以转换，且相等
                                                if (!bo || !bo2 || d1 != d2)
                                                {
                                                    tab = false;
                                                    break;
                                                }
                                            }
                                            else
                                            {
                                                tab = false;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            if (!tab)
                            {
                                intErrCount--;
                                TransferArgs arg = new TransferArgs();
                                arg.Finished = false;
                                arg.HaveErr = true;
                                arg.SQL = sql2;
                                arg.Action = UpDownType.UPLOAD;
                                arg.ExceptionString = err;
                                arg.Data = ds2;
                                arg.TableName = ds2.Tables[0].TableName;
                                arg.NotCareVersion = NotCareVersion;
                                arg.LongDataColumns = LongDataColumns;
                                OnTransferError(this, arg);
                                if (arg.Handled) //如果外部已经处理了出错信息，则不重复处理
                                {
                                    continue;
                                }
                            }
                            else
                            {
                                #region 首先处理大数据
                                // Long data moves from local to remote. HaveBinaryFile and
                                // HaveTxtFile check the local side, and empty content is not sent.
                                if (LongDataColumns != null)
                                {
                                    for (int l = 0; l < LongDataColumns.Count; l++)
                                    {
                                        string LongColumn = LongDataColumns[l];
                                        if (string.IsNullOrEmpty(LongColumn))
                                            continue;

                                        for (int mm = 0; mm < ds2.Tables[0].Rows.Count; mm++)
                                        {
                                            string ID = ds2.Tables[0].Rows[mm]["ID"].ToString();
                                            if (!DACClient.HaveBinaryFile(TableName, LongColumn, ID))
                                                continue;
                                            byte[] bytesLong = DataUtility.GetBinaryData(TableName, "ID", ID, LongColumn, 1024 * 100);
                                            if (bytesLong == null)
                                                continue;
                                            if (bytesLong.Length == 0)
                                                continue;
                                            DataUtility.RemoteSaveBinaryData(TableName, "ID", ID, LongColumn, bytesLong, 1024 * 10);
                                        }

                                        for (int mm = 0; mm < ds2.Tables[0].Rows.Count; mm++)
                                        {
                                            string ID = ds2.Tables[0].Rows[mm]["ID"].ToString();
                                            if (!DACClient.HaveTxtFile(TableName, LongColumn, ID))
                                                continue;
                                            string strValue = DataUtility.GetTxtDatas(TableName, "ID", ID, LongColumn, 1024 * 100);
                                            if (strValue == null)
                                                continue;
                                            if (strValue.Length == 0)
                                                continue;
                                            DataUtility.RemoteSaveTextData(TableName, "ID", ID, LongColumn, strValue, 1024 * 10);
                                        }
                                    }
                                }
                                #endregion
                                if (ds2 != null)
                                {
                                    TransferArgs arg = new TransferArgs();
                                    arg.Finished = false;
                                    arg.HaveErr = false;
                                    arg.HaveException = false;
                                    arg.SQL = sql2;
                                    arg.Action = UpDownType.UPLOAD;
                                    arg.Data = ds2;
                                    arg.TableName = ds2.Tables[0].TableName;
                                    arg.NotCareVersion = NotCareVersion;
                                    arg.LongDataColumns = LongDataColumns;
                                    OnTransferAfterExcute(this, arg);
                                    // Setting Handled here also skips the SCCT marking that
                                    // follows, so these rows stay selectable by the SCCT 1-or-2
                                    // filter.
                                    if (arg.Handled) //如果外部已经处理了数据存储，则不重复处理
                                    {
                                        continue;
                                    }
                                }

                                //只保留ID和SCCT列，将本地记录标记为已上传
                                for (int cl = ds2.Tables[0].Columns.Count - 1; cl >= 0; cl--)
                                {
                                    // Columns are removed from the last index down, so RemoveAt
                                    // never shifts a column that has not been visited. Names are
                                    // upper-cased and trailing-trimmed, so ID and SCCT match in
                                    // any letter case.
                                    string strColName = ds2.Tables[0].Columns[cl].ColumnName.ToUpper().TrimEnd();
                                    if (strColName != "ID" && strColName != "SCCT")
                                    {
                                        ds2.Tables[0].Columns.RemoveAt(cl);
                                    }
                                }
                                for (int rw = 0; rw < ds2.Tables[0].Rows.Count; rw++)
                                {
                                    // Every row in the batch gets SCCT 32. Once that is stored,
                                    // those rows no longer pass the next upload's 1-or-2 filter
                                    // unless NotCareVersion is set.
                                    ds2.Tables[0].Rows[rw]["SCCT"] = 32;
                                }
                                // Update receives a DataSet reduced to the ID and SCCT columns,
                                // after the long data and the after-event have been dealt with.
                                DACClient.Update(ds2);
                            }
                        }
                        else
                        {
                            string err = "";
                            if (af == null)
                            {
                                err = "数据为空";
                            }
                            else
                            {
                                err = "行数不一致，原始：" + ds2.Tables[0].Rows.Count.ToString() + "行；目标：" + af.Tables[0].Rows.Count.ToString() + "行";
                            }
                            // A count mismatch or a null read-back counts as one failed batch. No
                            // marking happens, so the rows remain selectable by the SCCT filter.
                            intErrCount--;
                            TransferArgs arg = new TransferArgs();
                            arg.Finished = false;
                            arg.HaveErr = true;
                            arg.SQL = sql2;
                            arg.Action = UpDownType.UPLOAD;
                            arg.ExceptionString = err;
                            arg.Data = ds2;
                            arg.TableName = ds2.Tables[0].TableName;
                            arg.NotCareVersion = NotCareVersion;
                            arg.LongDataColumns = LongDataColumns;
                            OnTransferError(this, arg);
                            if (arg.Handled) //如果外部已经处理了出错信息，则不重复处理
                            {
                                continue;
                            }
                        }
                    }
                    else
                    {
                        // On an upload failure, an r below -1 is added as it stands, and no
                        // marking happens.
                        if (r < -1)
                            intErrCount += r;
                        else
                            intErrCount--;
                        TransferArgs arg = new TransferArgs();
                        arg.Finished = false;
                        arg.HaveErr = true;
                        arg.SQL = sql2;
                        arg.Action = UpDownType.UPLOAD;
                        arg.Data = ds2;
                        arg.TableName = ds2.Tables[0].TableName;
                        arg.NotCareVersion = NotCareVersion;
                        arg.LongDataColumns = LongDataColumns;
                        OnTransferError(this, arg);
                        if (arg.Handled) //如果外部已经处理了出错信息，则不重复处理
                        {
                            continue;
                        }
                    }
                }

                pa.Finished = true;
                pa.CurrentValue = 0;
                OnProgressing(null, pa);
                // For example, one failed check and one upload returning -4 give -5.
                if (intErrCount < 0)
                    return intErrCount;
                return 1;
            }
            catch (Exception ex)
            {
                if (ex.ToString().IndexOf("ThreadAbortException") != -1)
                    return 0;

                TransferArgs arg = new TransferArgs();
                arg.Finished = false;
                arg.HaveErr = true;
                arg.ExceptionString = ex.ToString();
                arg.HaveException = true;
                arg.Action = UpDownType.UPLOAD;
                arg.LongDataColumns = LongDataColumns;
                OnTransferError(this, arg);
                return -1;
            }
        }

        /// <summary>
        /// 将指定的本地数据上传到远程服务器
        /// </summary>
        /// <param name="Tables">字典参数</param>
        /// <param name="LogText">操作过程中的日志数据。</param>
        /// <returns>-1出现错误 0没有处理，1数据已经上传.</returns>
        public int UpLoad(Dictionary<string, TableProperty> Tables, bool NotCareVersion, out string LogText)
        {
            // Uploads every table in Tables to the remote server, with the same login handling and
            // event order as the public DownLoad. Returns -1 on a failed login or an exception, 0
            // when BeforeDo is handled, and 1 otherwise; failed tables are listed only in LogText
            // and the log file.
            LogText = "";
            if (ReLoadUser)
            {
                string password = "REMOTE_PASSWORD_PLACEHOLDER";
                try
                {
                    password = ClientConfig.GetRemotePassWord(ClientLoginInfo.AppKey);
                }
                catch
                {
                }
                bool b = Cyroto.Services.Agent.LoginRemoteServer("Downloader", password);
                if (!b)
                {
                    MessageBox.Show("无法登录到远程服务器,无法下载！", "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return -1;
                }
            }
            else
            {
                if (!ClientLoginInfo.HaveLogin)
                {
                    string password = "REMOTE_PASSWORD_PLACEHOLDER";
                    try
                    {
                        password = ClientConfig.GetRemotePassWord(ClientLoginInfo.AppKey);
                    }
                    catch
                    {
                    }
                    bool b = Cyroto.Services.Agent.LoginRemoteServer("Downloader", password);
                    if (!b)
                    {
                        MessageBox.Show("无法登录到远程服务器,无法下载！", "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return -1;
                    }
                    ClientLoginInfo.HaveLogin = true;
                }
            }

            try
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                string[] tbl = new string[Tables.Count];
                Tables.Keys.CopyTo(tbl, 0);

                Cyroto.Interfaces.Interfaces.ProgressArgs outerpa = new Cyroto.Interfaces.Interfaces.ProgressArgs();
                outerpa.MaxNum = tbl.Length;
                outerpa.CurrentValue = 0;
                OnOuterProgressing(null, outerpa);

                TransferArgs Arg = new TransferArgs();
                Arg.Tables = Tables;
                Arg.NotCareVersion = NotCareVersion;
                OnBeforeDo(this, Arg);
                if (Arg.Handled)
                    return 0;

                for (int i = 0; i < tbl.Length; i++)
                {
                    string strTableName = tbl[i];
                    TableProperty tp = Tables[strTableName];

                    string Condition = tp.Condition;
                    List<string> LongDataColumns = tp.LongDataColumns;

                    // Each table's result is classified by its sign only, so a worker returning -7
                    // and one returning -1 log the same line.
                    int r = UpLoad(strTableName, Condition, LongDataColumns, NotCareVersion);
                    if (r < 0)
                    {
                        sb.AppendLine(strTableName + " 上传失败！");
                    }
                    else
                    {
                        sb.AppendLine(strTableName + " 上传成功！");
                    }
                    outerpa.CurrentValue = i + 1;
                    OnOuterProgressing(null, outerpa);
                }

                LogText = sb.ToString();
                string logPath = ClientLoginInfo.LocalStartPath.TrimEnd(@"\".ToCharArray()) + @"\log\updatafile";
                if (!System.IO.Directory.Exists(logPath))
                {
                    System.IO.Directory.CreateDirectory(logPath);
                }
                string logFileName = logPath + @"\UpDateLog.log";
                FileIO.AppendFile(LogText, "utf-8", logFileName);

                outerpa.Finished = true;
                OnOuterProgressing(null, outerpa);

                Cyroto.Interfaces.Interfaces.TransferArgs args =
                    new Cyroto.Interfaces.Interfaces.TransferArgs();
                args.Finished = true;
                args.Action = UpDownType.UPLOAD;
                args.Tables = Tables;
                OnTransferFinished(this, args);
                return 1;
            }
            catch (Exception ex)
            {
                if (ex.ToString().IndexOf("ThreadAbortException") != -1)
                    return 0;

                TransferArgs arg = new TransferArgs();
                arg.Finished = true;
                arg.HaveErr = true;
                arg.ExceptionString = ex.ToString();
                arg.HaveException = true;
                arg.Action = UpDownType.UPLOAD;
                arg.Tables = Tables;
                OnTransferError(this, arg);

                Cyroto.Interfaces.Interfaces.TransferArgs args =
                   new Cyroto.Interfaces.Interfaces.TransferArgs();
                args.Finished = true;
                args.HaveException = true;
                args.ExceptionString = ex.ToString();
                args.Action = UpDownType.UPLOAD;
                args.HaveErr = true;
                args.Tables = Tables;
                OnTransferFinished(this, args);
                return -1;
            }
        }
        #endregion

        #region 进度条



        /// <summary>
        /// Inner progress, covering either the batches of one table or the fixed steps of a
        /// single-table export.
        /// </summary>
        public event ProgressingHandler Progressing
        {
            add { Events.AddHandler(ProgressingHandlerObj, value); }
            remove { Events.RemoveHandler(ProgressingHandlerObj, value); }
        }
        /// <summary>
        /// Protected and virtual, so a subclass can intercept progress. The sender is the current
        /// DataSet, or null at start and end.
        /// </summary>
        protected virtual void OnProgressing(Object sender, ProgressArgs e)
        {
            // The cast yields null when nobody has subscribed, and the null check then skips the
            // call.
            ProgressingHandler CTH = Events[ProgressingHandlerObj] as ProgressingHandler;
            if (CTH != null)
            {
                CTH(sender, e);
            }
        }
        /// <summary>
        /// Outer progress, with one step per table, or the fixed checkpoints used in the public
        /// export.
        /// </summary>
        public event ProgressingHandler OuterProgressing
        {
            add { Events.AddHandler(OuterProgressingObj, value); }
            remove { Events.RemoveHandler(OuterProgressingObj, value); }
        }

        protected virtual void OnOuterProgressing(Object sender, ProgressArgs e)
        {
            ProgressingHandler CTH = Events[OuterProgressingObj] as ProgressingHandler;
            if (CTH != null)
            {
                CTH(sender, e);
            }
        }
        #endregion

        #region 出错


        /// <summary>
        /// Raised for failed batches and caught exceptions. Handlers may set Handled, which the
        /// batch loops honour by moving on to the next batch.
        /// </summary>
        public event TransferHandler TransferError
        {
            add { Events.AddHandler(TransferErrorObj, value); }
            remove { Events.RemoveHandler(TransferErrorObj, value); }
        }
        /// <summary>
        /// Public, so callers can also report errors through the same subscribers. Handlers run
        /// synchronously on the calling thread.
        /// </summary>
        public void OnTransferError(object sender, TransferArgs e)
        {
            TransferHandler CTH = Events[TransferErrorObj] as TransferHandler;
            if (CTH != null)
            {
                CTH(sender, e);
            }
        }
        #endregion

        //------------------------------------------------------------------
        #region 传输完成“事件”
        /// <summary>
        /// 传输完成时候的状态
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">参数</param>
        public event TransferHandler TransferFinished
        {
            add { Events.AddHandler(TransferFinishedObj, value); }
            remove { Events.RemoveHandler(TransferFinishedObj, value); }
        }

        /// <summary>
        /// 传输完成时候的状态
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">参数</param>
        public void OnTransferFinished(object sender, TransferArgs e)
        {
            TransferHandler CTH = Events[TransferFinishedObj] as TransferHandler;
            if (CTH != null)
            {
                CTH(sender, e);
            }
        }
        #endregion

        #region 传输之前"事件"

        /// <summary>
        /// Raised per batch before the write, and per table in export before its files are written.
        /// Handled hands the step over to the handler.
        /// </summary>
        public event TransferHandler TransferBeforeExcute
        {
            add { Events.AddHandler(TransferBeforeExcuteObj, value); }
            remove { Events.RemoveHandler(TransferBeforeExcuteObj, value); }
        }

        /// <summary>
        /// 传输之前"事件"
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">传输参数</param>
        public void OnTransferBeforeExcute(object sender, TransferArgs e)
        {
            TransferHandler CTH = Events[TransferBeforeExcuteObj] as TransferHandler;
            if (CTH != null)
            {
                CTH(sender, e);
            }
        }
        #endregion

        #region 传输之后"事件"

        /// <summary>
        /// Raised per batch after a checked write and the long-data copy. In export it is raised
        /// per table once the files are written but before packaging.
        /// </summary>
        public event TransferHandler TransferAfterExcute
        {
            add { Events.AddHandler(TransferAfterExcuteObj, value); }
            remove { Events.RemoveHandler(TransferAfterExcuteObj, value); }
        }

        /// <summary>
        /// 传输之后"事件"
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">传输参数</param>
        public void OnTransferAfterExcute(object sender, TransferArgs e)
        {
            TransferHandler CTH = Events[TransferAfterExcuteObj] as TransferHandler;
            if (CTH != null)
            {
                CTH(sender, e);
            }
        }
        #endregion

        #region 传输之前"事件"BeforeDo

        /// <summary>
        /// Raised once per public transfer call, with the table dictionary, before any table runs.
        /// Handled makes the call return 0.
        /// </summary>
        public event TransferHandler BeforeDo
        {
            add { Events.AddHandler(BeforeDoObj, value); }
            remove { Events.RemoveHandler(BeforeDoObj, value); }
        }

        /// <summary>
        /// 传输之前"事件"
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">传输参数</param>
        public void OnBeforeDo(object sender, TransferArgs e)
        {
            TransferHandler CTH = Events[BeforeDoObj] as TransferHandler;
            if (CTH != null)
            {
                CTH(sender, e);
            }
        }
        #endregion
        //------------------------------------------------------------------


        #region 显示、日志管理

        #region 弹出DataGrid
        /// <summary>
        /// 在窗体中显示DataGrid,查看DataGrid的DataSource
        /// </summary>
        /// <param name="DataGridDataSource">DataGrid的DataSource</param>
        public void ShowDataDialog(Object DataGridDataSource)
        {
            // Builds a non-modal 800 x 600 window with a 700 x 500 DataGrid bound to the given
            // source. Show returns at once, so the caller keeps running.
            Form f = new Form();
            DataGrid dg = new DataGrid();
            f.Size = new System.Drawing.Size(800, 600);
            dg.Size = new System.Drawing.Size(700, 500);
            f.Controls.Add(dg);
            dg.DataSource = DataGridDataSource;
            f.Show();
        }
        #endregion

        #region Show Message Methodes
        /// <summary>
        /// A plain message box with only an OK button and no caption.
        /// </summary>
        public void ShowMessage(string Message)
        {
            MessageBox.Show(Message);
        }
        public void ShowWarningMessage(string Message)
        {
            MessageBox.Show(Message, "警告",
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        public void ShowInfoMessage(string Message)
        {
            MessageBox.Show(Message, "提示",
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        /// <summary>
        /// Uses the same buttons and icon as ShowYesNoAskMessage, and returns the DialogResult that
        /// was chosen.
        /// </summary>
        public DialogResult ShowAskMessage(string Message)
        {
            DialogResult r = MessageBox.Show(Message, "询问",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            return r;
        }
        public DialogResult ShowYesNoAskMessage(string Message)
        {
            DialogResult r = MessageBox.Show(Message, "询问",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            return r;
        }
        public DialogResult ShowOKCancelAskMessage(string Message)
        {
            DialogResult r = MessageBox.Show(Message, "询问",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            return r;
        }
        /// <summary>
        /// Shows the same YesNoCancel box as ShowYesNoCancelAskMessage.
        /// </summary>
        public DialogResult ShowCancelAskMessage(string Message)
        {
            DialogResult r = MessageBox.Show(Message, "询问",
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            return r;
        }
        public DialogResult ShowYesNoCancelAskMessage(string Message)
        {
            DialogResult r = MessageBox.Show(Message, "询问",
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            return r;
        }
        #endregion

        #region 查看字符的详细信息
        /// <summary>
        /// 查看字符的详细数据
        /// </summary>
        /// <param name="Obj">需要查看的字符变量</param>
        public void ShowString(Object Obj)
        {
            // A diagnostic window that lists the object's text, its type name and assembly
            // details, each wrapped in BEGIN and END marker lines. A null object gives an empty
            // text box.
            Form f = new Form();
            TextBox t = new TextBox();
            t.Multiline = true;
            t.Dock = DockStyle.Fill;
            if (Obj != null)
            {
                SetTextBox(t, Obj.ToString(), "Obj.ToString()");
                SetTextBox(t, Obj.GetType().FullName, "Obj.GetType().FullName");
                SetTextBox(t, Obj.GetType().Assembly.CodeBase, "Obj.GetType().Assembly.CodeBase");
                SetTextBox(t, Obj.GetType().Assembly.FullName, "Obj.GetType().Assembly.FullName");
                // Evidence and the other values are added through ToString, so the text shows
                // whatever those objects print.
                SetTextBox(t, Obj.GetType().Assembly.Evidence, "Obj.GetType().Assembly.Evidence");
                SetTextBox(t, Obj.GetType().Assembly.Location, "Obj.GetType().Assembly.Location");
                SetTextBox(t, Obj.GetType().Assembly.ManifestModule.FullyQualifiedName, "Obj.GetType().Assembly.Location");
            }
            f.Controls.Add(t);

            f.Show();
        }
        private void SetTextBox(TextBox t, Object obj, string Name)
        {
            // Appends rather than replaces: each call adds one marker block, and a null value
            // leaves only the two marker lines.
            t.Text = t.Text + "\r\n\r\n-------------BEGIN " + Name + "-------------\r\n\r\n";
            if (obj != null)
            {
                t.Text = t.Text + obj.ToString();
            }
            t.Text = t.Text + "\r\n\r\n---------------EDN " + Name + "-------------\r\n\r\n";
        }
        #endregion

        #region 在对话当中显示指定的控件
        /// <summary>
        /// 在对话当中显示指定的控件
        /// </summary>
        /// <param name="c"></param>
        public void ShowControl(Control c)
        {
            // Shows a control in a new non-modal window. The control fills a panel with 16-pixel
            // margins on each side, and a close button sits below the panel's right edge.
            Form f = new Form();
            Panel p = new Panel();
            p.Controls.Add(c);
            c.Dock = DockStyle.Fill;

            f.Controls.Add(p);
            p.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // The panel is sized from the form's default size at creation, then anchored on all
            // sides so it grows and shrinks with the window.
            p.Size = new System.Drawing.Size(f.Width - 32, f.Height - 80);
            p.Location = new Point(16, 8);

            Button b = new Button();
            b.Text = "关闭(&C)";
            // Making the button the AcceptButton lets the Enter key close the window too.
            f.AcceptButton = b;
            b.Click += new System.EventHandler(ok_Click);
            // Placed so that its right edge lines up with the panel's right edge and its bottom
            // sits 32 pixels above the form's outer height.
            b.Location = new Point(p.Right - b.Width, f.Height - 32 - b.Height);

            f.Controls.Add(b);

            f.StartPosition = FormStartPosition.CenterParent;
            f.Show();
        }
        private void ok_Click(object sender, System.EventArgs e)
        {
            // Finds the window that holds the clicked control and closes it, so this handler works
            // for any control inside a form.
            Control c = sender as Control;
            c.FindForm().Close();
        }
        #endregion
        #region Show Dialog Method With Timer
        /// <summary>
        /// Each of these overloads creates a new TimeForm and returns what the matching ShowDialog
        /// overload returns; they differ only in the arguments passed through.
        /// </summary>
        public DialogResult ShowTimeDialog(string Text)
        {
            TimeForm t = new TimeForm();
            return t.ShowDialog(Text);
        }
        public DialogResult ShowTimeDialog(string Text, Int32 MaxTimeShow)
        {
            TimeForm t = new TimeForm();
            return t.ShowDialog(Text, MaxTimeShow);
        }
        public DialogResult ShowTimeDialog(string Caption, string Text)
        {
            TimeForm t = new TimeForm();
            return t.ShowDialog(Caption, Text);
        }
        public DialogResult ShowTimeDialog(string Caption, string Text, Int32 MaxTimeShow)
        {
            TimeForm t = new TimeForm();
            return t.ShowDialog(Caption, Text, MaxTimeShow);
        }
        public DialogResult ShowTimeDialog(string Caption, string Text, MessageBoxButtons Buttons, MessageBoxIcon Icon)
        {
            TimeForm t = new TimeForm();
            return t.ShowDialog(Caption, Text, Buttons, Icon);
        }
        public DialogResult ShowTimeDialog(string Caption, string Text, MessageBoxButtons Buttons, MessageBoxIcon Icon, Int32 MaxTimeShow)
        {
            TimeForm t = new TimeForm();
            return t.ShowDialog(Caption, Text, Buttons, Icon, MaxTimeShow);
        }
        #endregion

        #region Show Message Methodes
        /// <summary>
        /// The timed variants reuse ShowTimeDialog, with the same captions, buttons and icons as
        /// the plain message methods above.
        /// </summary>
        public DialogResult ShowTimeMessage(string Message)
        {
            return ShowTimeDialog(Message);
        }

        public DialogResult ShowTimeWarningMessage(string Message)
        {
            return ShowTimeDialog("警告", Message, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        public DialogResult ShowTimeInfoMessage(string Message)
        {
            return ShowTimeDialog("提示", Message, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        public DialogResult ShowTimeYesNoAskMessage(string Message)
        {
            return ShowTimeDialog("询问", Message, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
        public DialogResult ShowTimeOKCancelAskMessage(string Message)
        {
            return ShowTimeDialog("询问", Message, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
        }
        public DialogResult ShowTimeYesNoCancelAskMessage(string Message)
        {
            return ShowTimeDialog("询问", Message, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }

        // With maxTimeShow Parameter

        public DialogResult ShowTimeMessage(string Message, Int32 MaxTimeShow)
        {
            // The MaxTimeShow overloads add the time limit and pass it through unchanged.
            return ShowTimeDialog(Message, MaxTimeShow);
        }

        public DialogResult ShowTimeWarningMessage(string Message, Int32 MaxTimeShow)
        {
            return ShowTimeDialog("警告", Message, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MaxTimeShow);
        }
        public DialogResult ShowTimeInfoMessage(string Message, Int32 MaxTimeShow)
        {
            return ShowTimeDialog("提示", Message, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MaxTimeShow);
        }
        public DialogResult ShowTimeYesNoAskMessage(string Message, Int32 MaxTimeShow)
        {
            return ShowTimeDialog("询问", Message, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MaxTimeShow);
        }
        public DialogResult ShowTimeOKCancelAskMessage(string Message, Int32 MaxTimeShow)
        {
            return ShowTimeDialog("询问", Message, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MaxTimeShow);
        }
        public DialogResult ShowTimeYesNoCancelAskMessage(string Message, Int32 MaxTimeShow)
        {
            return ShowTimeDialog("询问", Message, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MaxTimeShow);
        }
        #endregion
        #endregion

        #region 删除客户端数据

        public bool DeleteClientByServer(string TableName, string Condition, List<string> LongDataColumns)
        {
            try
            {
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        public bool DeleteClientByFile(string FileName, string Condition, List<string> LongDataColumns)
        {
            try
            {
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion
    }
}
