/*
 * Holds a paper's fields and moves papers between files, Word and the BIZ_NRM_PAPER and
 * BIZ_NRM_QUESTIONS tables. DBpaper reads the file named by PaperFileName into memory and inserts
 * it with the other fields as one row. UpdatePaper rewrites an existing row found by its name, and
 * CheckPaperRename tells whether a name is still free. The two GetPaperContent overloads produce
 * the text kept for keyword search: one joins the stored text of the listed questions, the other
 * reads a .doc file through Word. All static methods except DBpaper share the static dataService.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Data;

using System.Windows.Forms;
using System.Drawing;
using Common;
using Microsoft.Office.Interop.Word;



namespace PaperManagerSystem
{
    /// <summary>
    /// A plain holder for a paper's fields; CreateTime is the only property without a backing field
    /// or setter.
    /// </summary>
    public class SavePaper
    {
        private string _papername;
        private string _paperfounder;
        private string _papercource;
        private string _paperkeywords;
        private string _paperfilename;
        private string _paperbar;
        private string _papercontent;
        public SavePaper()
        {
        }
        public string PaperContent
        {
            get
            {
                return _papercontent;
            }
            set
            {
                _papercontent = value;
            }
        }
        public string PaperBar
        {
            get
            {
                return _paperbar;
            }
            set
            {
                _paperbar = value;
            }
        }
        public string PaperName
        {
            get
            {
                return _papername;
            }
            set
            {
                _papername = value;
            }
        }
        /// <summary>
        /// Each read returns the current local time as text, so the time stored is the moment the
        /// insert or update builds its parameters, and two reads can differ.
        /// </summary>
        public string CreateTime
        {
            get
            {
                return DateTime.Now.ToString();
            }
           
        }
        public string PaperFounder
        {
            get
            {
                return _paperfounder;
            }
            set
            {
                _paperfounder = value;
            }
        }
        public string PaperCource
        {
            get
            {
                return _papercource;
            }
            set
            {
                _papercource = value;
            }
        }
        public string PaperKeyWords
        {
            get
            {
                return _paperkeywords;
            }
            set
            {
                _paperkeywords = value;
            }
        }
        public string PaperFileName
        {
            get
            {
                return _paperfilename;
            }
            set
            {
                _paperfilename = value;
            }
        }
        /// <summary>
        /// Returns true only when the insert reports exactly one affected row. The whole file is
        /// read before any database work, so a missing or unreadable file throws from OpenRead and
        /// nothing is inserted.
        /// </summary>
        public static bool DBpaper(SavePaper SP)
        {
            List<IDataParameter> parms = new List<IDataParameter>();
            System.IO.FileInfo fileInfo = new System.IO.FileInfo(SP.PaperFileName);
            byte[] MyData;
            using (System.IO.FileStream ms = fileInfo.OpenRead())
            {
                MyData = new byte[ms.Length];
                // Convert.ToInt32 throws OverflowException for a file longer than int.MaxValue
                // bytes.
                ms.Read(MyData, 0, Convert.ToInt32(ms.Length));
            }

            // Built on each call from the current GlobalConstants values, unlike the static
            // dataService below.
            DataService dataService_Server = new DataService(GlobalConstants.ServerName, 
                GlobalConstants.DBaseName, GlobalConstants.UserName, GlobalConstants.Password);


            // Same columns and parameter names as the insert in PaperManager.Create.
            string commandText = "insert into BIZ_NRM_PAPER (COL_NRM_PAPERNAME,COL_NRM_PAPERFOUNDER,COL_NRM_PAPERCREATETIME, COL_NRM_PAPERFILENAME,COL_NRM_PAPERINFO,COL_NRM_PAPERBAR,COL_NRM_TEXTCONTENT) values (@papername,@paperFounder,@paperCreatetime,@paperfilename,@file,@PaperBar,@papercontent)";
            
            SqlParameter parm1 = new SqlParameter("@papername", SqlDbType.NVarChar, 50);
            SqlParameter parm2 = new SqlParameter("@paperFounder", SqlDbType.NVarChar, 50);
            SqlParameter parm3 = new SqlParameter("@paperCreatetime", SqlDbType.NVarChar, 50);
            SqlParameter parm4 = new SqlParameter("@paperfilename", SqlDbType.NVarChar, 260);
            SqlParameter parm5 = new SqlParameter("@file", SqlDbType.Image);
            SqlParameter parm6 = new SqlParameter("@PaperBar", SqlDbType.NVarChar, 50);

            parm1.Value = SP.PaperName;
            // The founder is always the logged-in user, on insert and on update.
            parm2.Value = GlobalConstants.LoginUser.ToString();
            // CreateTime is text from DateTime.Now.ToString, so Convert.ToDateTime parses it back
            // under the same current culture before GetDateTimeFormat writes the form kept in the
            // database.
            parm3.Value = GlobalConstants.GetDateTimeFormat(Convert.ToDateTime(SP.CreateTime));//写入Server的时间转换
            parm4.Value = SP.PaperFileName;
            parm5.Value = MyData;
            parm6.Value = SP.PaperBar;

            parms.Add(parm1);
            parms.Add(parm2);
            parms.Add(parm3);
            parms.Add(parm4);
            parms.Add(parm5);
            parms.Add(parm6);
            // The paper's text, which the keyword search looks in.
            parms.Add(new SqlParameter("@papercontent", SP.PaperContent ?? string.Empty));

            int i = dataService_Server.ExcuteCommand(commandText, parms);

            if (i == 1)
                return true;
            else
                return false;

        }
        /// <summary>
        /// These static fields copy the GlobalConstants values once, when SavePaper is first used;
        /// later changes to GlobalConstants do not reach the shared dataService.
        /// </summary>
        static string serverName = GlobalConstants.ServerName;
        static string databaseName = GlobalConstants.DBaseName;
        static string userName = GlobalConstants.UserName;
        static string password = GlobalConstants.Password;
        static DataService dataService = new DataService(serverName, databaseName, userName, password);
        /// <summary>
        /// Keys only group the numbers; every number in every list goes into one IN list. For
        /// {"A":["1","2"],"B":["3"]} the query ends in " in ('1','2','3')". The matching rows' text
        /// is joined with no separator, in whatever order the database returns, since there is no
        /// ORDER BY.
        /// </summary>
        public static string GetPaperContent(Dictionary<string, List<string>> QuesNumDic)
        {
            DataTable dt_ques = new DataTable();     
            StringBuilder ln = new StringBuilder();
            StringBuilder sqldef = new StringBuilder();
            StringBuilder QuesContent = new StringBuilder();

            ln.Append(" in ("); 
            foreach (string QK in QuesNumDic.Keys)
            {
                foreach (string QN in QuesNumDic[QK])
                {
                    // Doubling single quotes keeps a number like O'1 a single literal 'O''1'
                    // inside the query text; a null number becomes ''.
                    ln.Append("'" + (QN ?? string.Empty).Replace("'", "''") + "',");

                }
            }
            // With no question numbers there is no text to read.
            if (ln[ln.Length - 1] != ',') return QuesContent.ToString();
            // This drops the trailing comma.
            ln.Remove(ln.Length - 1, 1);
            
            ln.Append(")");
            sqldef.Append("select COL_NRM_TEXTCONTENT from BIZ_NRM_QUESTIONS where COL_NRM_QUESNUM");
           
            sqldef.Append(ln.ToString());

            // The numbers are written into the SQL text itself, so this call passes no parameters.
            dt_ques = dataService.GetDataTable(sqldef.ToString());
            foreach (DataRow da in dt_ques.Rows)
            {
                // Column 0 is the only selected column; a NULL value gives an empty string through
                // DBNull.ToString.
                QuesContent.Append(da.ItemArray[0].ToString());
            }
            
            return QuesContent.ToString();
        }
        /// <summary>
        /// Only an extension exactly equal to ".doc" is read; the comparison is case-sensitive, so
        /// ".DOC" or ".docx" returns an empty string without starting Word.
        /// </summary>
        public static string GetPaperContent(string FileName)
        {
            string PaperText = "";
            if (System.IO.Path.GetExtension(FileName) == ".doc")
            {
                object oMissing = System.Reflection.Missing.Value;

                // Each call starts its own Word instance.
                ApplicationClass WordApp = new ApplicationClass();
                // readOnly holds the file path passed by ref to Open; every other optional
                // argument is Missing, so Word uses its defaults.
                object readOnly = FileName;
                try
                {
                    Microsoft.Office.Interop.Word.Document wordDoc = WordApp.Documents.Open(ref readOnly,
                         ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                          ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                          ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing);
                    PaperText = wordDoc.Content.Text;
                    //用完后关闭 
                    wordDoc.Close(ref oMissing, ref oMissing, ref oMissing);
                }
                finally
                {
                    // Quits the Word instance started above, also when opening or reading failed,
                    // so no Word process is left running.
                    WordApp.Quit(ref oMissing, ref oMissing, ref oMissing);
                }
                
            }
            return PaperText;
        }
         /// <summary>
         /// Returns true when no stored paper has exactly this name, with a case-sensitive
         /// comparison, and false otherwise. Every name in the table is loaded and compared; an
         /// empty table gives true.
         /// </summary>
         public static bool CheckPaperRename(string paperName)
        {
            bool checktt = true;
            DataTable dt_TT = dataService.GetDataTable("select COL_NRM_PAPERNAME From BIZ_NRM_PAPER");

            if (dt_TT.Rows.Count > 0)
            {
                foreach (DataRow dr in dt_TT.Rows)
                {
                    if (dr["COL_NRM_PAPERNAME"].ToString() == paperName)
                    {
                        checktt = false;
                    }
                }
            }
            return checktt;
        }
         /// <summary>
         /// Rewrites founder, time, file name and bar of the row whose name matches; content and
         /// stored file bytes are left unchanged. Returns true only when exactly one row matched,
         /// so an unknown name gives false.
         /// </summary>
         public static bool UpdatePaper(SavePaper SP)
         {
             StringBuilder stb = new StringBuilder();
             stb.Append("Update BIZ_NRM_PAPER set COL_NRM_PAPERFOUNDER =");
             stb.Append("@paperFounder ");
             stb.Append(" , COL_NRM_PAPERCREATETIME = @paperCreatetime");
             stb.Append(" , COL_NRM_PAPERFILENAME = @paperfilename");
             stb.Append(" , COL_NRM_PAPERBAR = @PaperBar");
             stb.Append(" where COL_NRM_PAPERNAME = @papername");
             List<IDataParameter> parms = new List<IDataParameter>();
             parms.Add(new SqlParameter("@paperFounder", GlobalConstants.LoginUser.ToString()));
             // The same text format as on insert, so the date search compares like with like.
             parms.Add(new SqlParameter("@paperCreatetime", GlobalConstants.GetDateTimeFormat(Convert.ToDateTime(SP.CreateTime))));
             // Null values are sent as empty strings, so the query never gets a null parameter
             // value.
             parms.Add(new SqlParameter("@paperfilename", SP.PaperFileName ?? string.Empty));
             parms.Add(new SqlParameter("@PaperBar", SP.PaperBar ?? string.Empty));
             parms.Add(new SqlParameter("@papername", SP.PaperName ?? string.Empty));
             return dataService.ExcuteCommand(stb.ToString(), parms) == 1;

         }
       

    }
}
