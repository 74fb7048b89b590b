/*
 * Pairs a code with a name. ToString shows the name, while equality and hashing use only the code,
 * so items with equal codes match whatever their names are.
 */
namespace Common
{
    /// <summary>
    /// 字典项：下拉框显示名称，按编码比较
    /// </summary>
    public class DicItem
    {
        public string Code { get; set; }
        public string Name { get; set; }

        public override string ToString()
        {
            return Name;
        }

        public override bool Equals(object obj)
        {
            DicItem other = obj as DicItem;
            return other != null && other.Code == Code;
        }

        public override int GetHashCode()
        {
            return Code == null ? 0 : Code.GetHashCode();
        }
    }
}
