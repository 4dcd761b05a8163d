/*
 * Common contract for managers whose Get returns the single shared instance of T.
 */
namespace Tools.SingletonTool.Base
{
    public interface ISignlethonManager<T> where T : class, new()
    {
        T Get();
    }
}
