namespace PaperManagerSystem
{
    /// <summary>
    /// 组卷方案：试卷的标题、编号方式、考试时间、总分和模板，按方案名（PaperHeader）保存在 BIZ_NRM_PAPERSCHEME 中
    /// </summary>
    public class PaperScheme
    {
        public string PaperHeader { get; set; }
        public string OneName { get; set; }
        public string TwoName { get; set; }
        public string PrimaryTitle { get; set; }
        public string SecondaryTitle { get; set; }
        public string TestTime { get; set; }
        public string CreateTime { get; set; }
        public string Score { get; set; }
        public string TemplateType { get; set; }
    }
}
