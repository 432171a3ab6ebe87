/*
 * Parameterless, void work item that WorkerThreadHandler runs on its own thread.
 */
namespace GenericClassLibrary
{
    public delegate void WorkerActionDelegate();
}
