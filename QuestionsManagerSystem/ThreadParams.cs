/*
 * Wraps one ImportQuestionForm reference, held in the public field This.
 */
namespace QuestionsManagerSystem
{
    public class ThreadParams
    {
        public ImportQuestionForm This;
    }
}
