/*
 * Contract for anything that can be told to start its work.
 */
namespace GenericClassLibrary
{
    public interface IWorkerThreadHandler
    {
        void StartWork();
    }
}
