/*
 * Wraps the user's chosen MasterOption value.
 */
using Apply.Core.Enumerations;

namespace Apply.Core.Entities
{
    public class UserPreferenceEntity
    {
        public MasterOption MasterOption { get; set; }
    }
}
