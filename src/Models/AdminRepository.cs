/*
 * Persists and queries admins, registered users and their ideas through short-lived Entity
 * Framework contexts, one per call. Passwords are replaced by salted hashes before an Admin or
 * Register is saved, and check verifies a candidate against those stored hashes. Write methods
 * catch SaveChanges failures, log them to the console and report them as false. Read methods
 * return lists materialized with ToList, so callers get plain data. deleteIdea removes one idea
 * and hands back its owner's remaining ideas.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Helpers;

namespace MvcApplication1.Models
{
    public class AdminRepository: IAdminRepository
    {
        public bool save(Admin admin)
        {
            bool return_value = false;
                using (Database1Entities3 DB = new Database1Entities3())
                {
                    // The plain password is overwritten on the entity itself, so the caller's
                    // object holds the hash after the call; a null password is hashed as an empty
                    // string.
                    admin.Password = Crypto.HashPassword(admin.Password ?? "");
                    DB.Admins.Add(admin);
                    try
                    {
                        DB.SaveChanges();
                        return_value = true;
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex);
                    }
                }     
                return return_value;           
        }

        public bool check(Admin admin)
        {
            bool return_value = false;

            using (Database1Entities3 DB = new Database1Entities3())
            {
                // Salted hashes differ each time for the same password, so matching can't be done
                // in the query; every admin is loaded and each stored hash is verified in turn.
                List<Admin> admins = DB.Admins.ToList();

                for (int i = 0; i < admins.Count; i++)
                {
                    // The loop does not stop at the first match; once set, true stays true.
                    if (admin.Username==admins[i].Username && Crypto.VerifyHashedPassword(admins[i].Password, admin.Password ?? ""))
                    {
                        return_value = true;
                    }
                }
            }

            return return_value;
        }

        public bool add(Register register)
        {
            using (Database1Entities3 DB = new Database1Entities3())
            {
                register.Password = Crypto.HashPassword(register.Password ?? "");
                DB.Registers.Add(register);
                try
                {
                    DB.SaveChanges();                   
                    return true;
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                }
            }
            return false;
        }


        public bool delete(Admin admin)
        {
            bool flag = false;
            using (Database1Entities2 DB = new Database1Entities2())
            {               
                // SingleOrDefault throws if more than one register has this username, and that
                // throw happens outside the try, so it reaches the caller instead of becoming
                // false.
                var register = DB.Registers.SingleOrDefault(y => y.Username == admin.Username);


                if (register != null)
                {
                    DB.Registers.Remove(register);
                    try
                    {
                        DB.SaveChanges();
                        flag = true;
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e);
                    }
                }
            }
            return flag;

        }

        public List<Register> getlist()
        {
            var DB = new Database1Entities3();
          
            return DB.Registers.ToList();
        }

        public List<Admin> getAdminlist()
        {
            var DB = new Database1Entities3();

            return DB.Admins.ToList();
        }

        public List<ideainfo> searchIdeas1n3()
        {
            List<ideainfo> i = new List<ideainfo>();

            using (Database1Entities3 MyMvcDB = new Database1Entities3())
            {
                i = MyMvcDB.ideainfoes.ToList();
            }
            return i;
        }

        public List<ideainfo> searchIdeas2(string username)
        {
            List<ideainfo> i = new List<ideainfo>();

            using (Database1Entities3 MyMvcDB = new Database1Entities3())
            {
                // The username must belong to an existing register; its ideas are read through the
                // navigation property while the context is still open.
                i = MyMvcDB.Registers.FirstOrDefault(x => x.Username == username).ideainfoes.ToList();
       
            }
            return i;
        }

        public List<Register> searchCriteria2()
        {
            List<Register> b = new List<Register>();

            using (Database1Entities3 MyMvcDB = new Database1Entities3())
            {
                b = MyMvcDB.Registers.ToList();
                return b;
            }
          
        }

        public List<ideainfo> searchCriteria3()
        {
            List<ideainfo> b = new List<ideainfo>();

            using (Database1Entities3 MyMvcDB = new Database1Entities3())
            {
                b = MyMvcDB.ideainfoes.ToList();
            }
            return b;
        }


        public List<ideainfo> deleteIdea(int id)
        {
            var ideadb = new Database1Entities3();

            try
            {
                var idea = ideadb.ideainfoes.Find(id);
                if (idea != null)
                {
                    string name = idea.Uname;
                    ideadb.ideainfoes.Remove(idea);
                    ideadb.SaveChanges();
           
                    // The return expression is evaluated before the finally block disposes the
                    // context, so the owner's remaining ideas load while it is still open. Null is
                    // returned when no idea has the id.
                    return ideadb.Registers.FirstOrDefault(x => x.Username == name).ideainfoes.ToList();
                }
            }
            finally
            {
                ideadb.Dispose();

            }
            return null;

        }






    }
}
