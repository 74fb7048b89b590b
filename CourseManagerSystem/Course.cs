namespace CourseManagerSystem
{
    /// <summary>
    /// 课程（KnowledgePointManager 管理的数据类型）
    /// </summary>
    public class Course
    {
    }
}
