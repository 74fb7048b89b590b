/*
 * Declares one callback that takes a user, a file path and a flag.
 */
namespace UpDownCenter {
    public interface ITransferEnd {
        void AfterTansfer(string RequestUeser, string FilePath, bool IsUpOrDown);
    }
}
