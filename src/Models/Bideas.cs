/*
 * Handles the user-side actions: registering with a hashed password, signing in, checking whether
 * a username is free, and submitting, editing or deleting ideas. Each idea operation ends by
 * returning the owner's full idea list, read through the Register's navigation property before the
 * context is disposed. update and delete act only when the given uname owns the idea, and return
 * null otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Helpers;

namespace MvcApplication1.Models
{
    public class Bideas : IBideas
    {       
        public string save(Register register)
        {
            using (Database1Entities3 MyMvcDB = new Database1Entities3())
            {
                register.Password = Crypto.HashPassword(register.Password ?? "");
                MyMvcDB.Registers.Add(register);
                try
                {
                    MyMvcDB.SaveChanges();                                     
                 }
                catch(Exception e)
                {
                    Console.WriteLine(e);
                    // Null rather than a username tells the caller that the save failed.
                    return null;
                }
            }
            return register.Username;
        }      

        public List<ideainfo> submit(ideainfo idea)
        {
            using (Database1Entities3 MyMvcDB = new Database1Entities3())
            {
                MyMvcDB.ideainfoes.Add(idea);
                MyMvcDB.SaveChanges();

                // Assumes the idea's Uname names an existing register.
                return MyMvcDB.Registers.FirstOrDefault(x => x.Username == idea.Uname).ideainfoes.ToList();
             }
        }

        public List<ideainfo> update(int id, string title, string paragraph, string uname)
        {
            using (Database1Entities3 MyMvcDB = new Database1Entities3())
            {
                var ideaObj = MyMvcDB.ideainfoes.Find(id);
                // Ownership check: a missing id and an idea owned by someone else both give null,
                // and nothing is changed.
                if (ideaObj == null || ideaObj.Uname != uname)
                    return null;
                ideaObj.Title = title;
                ideaObj.Paragraph = paragraph;
                MyMvcDB.SaveChanges();
   
                return MyMvcDB.Registers.FirstOrDefault(x => x.Username == ideaObj.Uname).ideainfoes.ToList();
            }
        }

        public List<ideainfo> delete(int id, string uname)
        {
            var ideadb = new Database1Entities3();

            try
            {                
                var idea = ideadb.ideainfoes.Find(id);
                if (idea != null && idea.Uname == uname)
                {
                    string name = idea.Uname;
                    // A failed save is swallowed, and the owner's list is still read and returned.
                    try
                    {
                        ideadb.ideainfoes.Remove(idea);
                        ideadb.SaveChanges();
                    }catch(Exception)
                    {

                    }


                    return ideadb.Registers.FirstOrDefault(x => x.Username == name).ideainfoes.ToList();
                }
            }finally
            {
                 ideadb.Dispose();
                
            }
            return null;
        }


        public List<ideainfo> signIn(string uname, string pass)
        {
            using (Database1Entities3 MyMvcDB = new Database1Entities3())
            {
                var registervalue = MyMvcDB.Registers.FirstOrDefault(x => x.Username == uname);
                if (registervalue != null)
                {
                    // A null password is checked as an empty string. An unknown user and a wrong
                    // password both give null, so callers cannot tell them apart.
                    if (Crypto.VerifyHashedPassword(registervalue.Password, pass ?? ""))
                    {
                        return registervalue.ideainfoes.ToList();
                    }
                    return null;
                }
            }

            return null;
        }

        public bool userNameCheck(string username)
        {
            using (Database1Entities3 MyMvcDB = new Database1Entities3())
            {
                // Find looks up by primary key, so this relies on Username being Register's key;
                // true means the name is free.
                var registervalue = MyMvcDB.Registers.Find(username);
                if (registervalue == null)
                {
                    return true;
                }
                return false;
            }
        }     
    }
}
