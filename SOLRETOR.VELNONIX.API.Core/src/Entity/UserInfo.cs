/*
 * Unmapped pair of plain Username and Password strings, with no attributes.
 */
namespace SOLRETOR.VELNONIX.API.Core.Entity
{

    public class UserInfo
    {
        public string Username { get; set; }

        public string Password { get; set; }
    }
}
