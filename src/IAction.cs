/*
 * Contract for actions: a process element that also exposes its owning task.
 */
namespace GenRpa
{
    public interface IAction : IProcessElement
    {
        ITask Task { get; set; }
    }
}
