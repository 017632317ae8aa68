/*
 * Entity for a registered user, whose ideas start as an empty set rather than null.
 */
using System.Collections.Generic;
using System.Web;

namespace MvcApplication1.Models
{
    public partial class Register
    {
        public Register()
        {
            this.ideainfoes = new HashSet<ideainfo>();
        }
    
        public string Name { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
        public string Username { get; set; }
    
        /// <summary>
        /// Being virtual lets Entity Framework load the ideas lazily when they are accessed inside
        /// an open context.
        /// </summary>
        public virtual ICollection<ideainfo> ideainfoes { get; set; }
    }
}
