/*
 * Carries a username and a password as two settable string properties.
 */
using System.Web;

namespace MvcApplication1.Models
{
    public partial class Admin
    {
        public string Username { get; set; }
        public string Password { get; set; }
    }
}
