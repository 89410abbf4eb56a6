/*
 * Common contract for get behaviors: Get returns fetched data as an untyped object.
 */
namespace EMR.GetManager
{
    public interface IGet
    {
        object Get();
    }
}
