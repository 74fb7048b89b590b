namespace Common
{
    /// <summary>
    /// 日志管理
    /// </summary>
    public class LogManager
    {
    }

    /// <summary>
    /// 日志
    /// </summary>
    public class LogInfo 
    {
       
    }
}
