/*
 * Base for actions: a process element that also carries a reference to its owning task.
 */
namespace GenRpa
{
    public abstract class DefaultAction : ProcessElement, IAction
    {
        public ITask Task { get; set; }
    }
}
