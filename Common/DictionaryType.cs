/*
 * Pairs a dictionary name with a code; ToString returns the name, so list boxes show it.
 */
namespace Common
{
    /// <summary>
    /// 字典类型：列表框显示它的当前名称
    /// </summary>
    public class DictionaryType
    {
        public string DictionaryName { get; set; }
        public string DictionaryCode { get; set; }

        public override string ToString()
        {
            return DictionaryName;
        }
    }
}
