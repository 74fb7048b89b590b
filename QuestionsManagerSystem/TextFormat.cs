/*
 * Holds a Word interop Font, created as a new FontClass on construction.
 */
namespace QuestionsManagerSystem
{
    public class TextFormat
    {
        public Microsoft.Office.Interop.Word.Font Font;
        public TextFormat()
        {
            Font = new Microsoft.Office.Interop.Word.FontClass();
        }
    }
}
