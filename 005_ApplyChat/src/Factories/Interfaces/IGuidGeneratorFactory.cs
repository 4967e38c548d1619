/*
 * Contract for producing new Guid values through an injectable dependency.
 */
using System;

namespace Apply.Chat.Factories.Interfaces
{
    public interface IGuidGeneratorFactory
    {
        Guid NewGuid();
    }
}
