/*
 * Generic contract for creating, updating and deleting items of type T.
 */
namespace Common
{
    public interface IDataManager<T>
    {
        bool Create(T Data);

        bool Update(T Data);

        T Delete(T Data);
    }
}
