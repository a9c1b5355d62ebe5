/*
 * Contract for tasks: ordered parts, a RunInstantlyRequest delegate property and a RunInstantly
 * method.
 */
using System.Collections.Generic;

namespace GenRpa
{
    public delegate void RunInstantlyRequest();

    public interface ITask : IProcessElement
    {
        IReadOnlyList<IProcessElement> TaskParts { get; }
        RunInstantlyRequest RunInstantlyRequest { get; set; }

        void RunInstantly();
    }
}
