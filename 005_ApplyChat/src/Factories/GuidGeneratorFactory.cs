/*
 * Produces new random GUIDs behind an interface by handing each call to Guid.NewGuid.
 */
using Apply.Chat.Factories.Interfaces;
using System;
using System.Diagnostics.CodeAnalysis;

namespace Apply.Chat.Factories
{
    [ExcludeFromCodeCoverage]
    public class GuidGeneratorFactory : IGuidGeneratorFactory
    {
        public Guid NewGuid()
        {
            return Guid.NewGuid();
        }
    }
}
