/*
 * Holds a user name and password pair.
 */
namespace Apply.Core.Entities
{
    public class LoginResultEntity
    {
        public string Password { get; set; }

        public string UserName { get; set; }
    }
}
