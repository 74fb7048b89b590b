/*
 * Plain argument objects for transfer and progress events. They hold no logic, so all behaviour
 * comes from the code that raises or handles the event. TransferArgs carries both the request
 * (SQL, table name, data set, tables, action) and the outcome back to the raiser: the error and
 * finish flags, the exception text and the return value. Handled tells the raiser to skip its own
 * default step. ProgressArgs carries a maximum and a current value for a progress bar.
 */
using System.Collections.Generic;
using System.Data;
using Cyroto.Service;

namespace Cyroto.Interfaces.Interfaces
{
    /// <summary>
    /// 传输事件的参数
    /// </summary>
    public class TransferArgs
    {
        public bool Finished { get; set; }
        public bool HaveErr { get; set; }
        public bool HaveException { get; set; }
        /// <summary>
        /// 外部已处理，不再做默认处理
        /// </summary>
        public bool Handled { get; set; }
        public bool NotCareVersion { get; set; }
        public bool HaveReturnValue { get; set; }
        public bool CloseForm { get; set; }
        public bool ExitApplication { get; set; }
        public string SQL { get; set; }
        public string ExceptionString { get; set; }
        public string TableName { get; set; }
        public DataSet Data { get; set; }
        public List<string> LongDataColumns { get; set; }
        public object ReturnValue { get; set; }
        public UpDownType Action { get; set; }
        public Dictionary<string, TableProperty> Tables { get; set; }
    }

    /// <summary>
    /// 进度条事件的参数
    /// </summary>
    public class ProgressArgs
    {
        public int MaxNum { get; set; }
        public int CurrentValue { get; set; }
        public bool Finished { get; set; }
        public bool Handled { get; set; }
    }

    /// <summary>
    /// 进度条事件
    /// </summary>
    public delegate void ProgressingHandler(object sender, ProgressArgs e);
}
