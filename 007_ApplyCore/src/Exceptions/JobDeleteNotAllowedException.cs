/*
 * An exception that carries the job whose delete was refused and uses the base class's default
 * message.
 */
using Apply.Core.Entities;
using System;

namespace Apply.Core.Exceptions
{
    public class JobDeleteNotAllowedException : ApplicationException
    {
        public JobDeleteNotAllowedException(SolroRiaJobEntity job)
        {
            Job = job;
        }

        public SolroRiaJobEntity Job { get; }
    }
}
