/*
 * Handles a signed-in user's ideas: registration or login stores the username in Session["Uname"],
 * and later submit, update and delete calls pass that name to the injected IBideas repository.
 * Each of those calls puts the repository's result in ViewBag.ideas and renders the RegisterSave
 * view. submit takes the idea text from the form or, when the Paragraph field is empty, from the
 * uploaded file.
 */
using System;
using System.Web;
using System.Web.Mvc;
using MvcApplication1.Models;
using System.IO;

namespace MvcApplication1.Controllers
{
    public class Home2Controller : Controller
    {
        private IBideas repo;
     
        /// <summary>
        /// Session-backed current user; null until RegisterSave or loginCheck succeeds.
        /// </summary>
        public string Uname { get { return (string)Session["Uname"]; } set { Session["Uname"] = value; } }

        public Home2Controller(IBideas obj)
        {
            repo = obj;
        }

        //TO INSERT USER DETAILS INTO REGISTRATION TABLE

        [HttpPost]
        public ActionResult RegisterSave(Register r)
        {
            if (Request != null)
            {
                // The repository's return becomes the session user; null means the save failed,
                // and the user is sent to the login view.
                Uname = repo.save(r);
                if (Uname == null)
                    return View("~/Views/Home/Login.cshtml");
                ViewBag.ideas = null;
             
            }
            else {
                return RedirectToAction("~/Views/Home/Signin.cshtml");
            }
            
            return View ("~/Views/Home2/RegisterSave.cshtml");
        }

        [HttpPost]
        public ViewResult submit()
        {
            // Without a signed-in user nothing is read or saved.
            if (Uname == null)
                return View("~/Views/Home/Signin.cshtml");
            string fileContent=null;
            // Reads the first uploaded file; it is saved under ~/Files by file name only, since
            // Path.GetFileName drops any client path.
            var file = Request.Files[0];
            if (file.FileName != "")
            {
                file.SaveAs(Server.MapPath("~/Files/" + Path.GetFileName(file.FileName)));
            }
            try
            {
                using (var reader = new StreamReader(file.InputStream))
                {           
                    fileContent = reader.ReadToEnd();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("The file could not be read:");
                Console.WriteLine(e.Message);
            }
            
            ideainfo i = new ideainfo();
            i.Uname = Uname;
            i.Title = Request["Title"];
            i.Paragraph = Request["Paragraph"];
            // The typed paragraph wins; only an empty Paragraph field falls back to the file text.
            if (i.Paragraph == "") 
            {
                i.Paragraph = fileContent;
            }
          
            ViewBag.ideas = repo.submit(i);
            return View ("~/Views/Home2/RegisterSave.cshtml");
        }

        //TO UPDATE IDEAS

        [HttpPost]
        public ActionResult update(int id)//accessing the methods of the repository
        {
            String t = Request["Title"];
            String p = Request["Paragraph"];
            // The session user is passed along with the idea id and the new title and paragraph.
            ViewBag.ideas = repo.update(id, t, p, Uname);
            return View ("~/Views/Home2/RegisterSave.cshtml");
        }

        //TO DELETE IDEAS

        [HttpPost]
        public ViewResult del(int id)
        {
            ViewBag.ideas = repo.delete(id, Uname);
            return View("~/Views/Home2/RegisterSave.cshtml");
        }

        //---------------------------------------LOGIN CHECK---------------------------------------

        public ViewResult loginCheck()
        {
            string un, pw;
            un = Request["Username"];
            pw = Request["Password"];

            // A null result means sign-in failed; Uname is set only after a non-null result.
            ViewBag.ideas = repo.signIn(un, pw);
            if (ViewBag.ideas == null)
            {
                return View("~/Views/Home/Signin.cshtml");
            }
            Uname = un;
            return View("~/Views/Home2/RegisterSave.cshtml");
        }

        //------------------------------------------------EOF-------------------------------------


        //CHECKING WHETHER THE DESIRED USERNAME IS AVAILABILE FOR REGISTRATION

        public JsonResult userIdAvailabiltyCheck(string un)
        {
            // Returns the repository's boolean as JSON, allowed over GET.
            bool r =repo.userNameCheck(un);
            return Json(r, JsonRequestBehavior.AllowGet);
        }

    }
}
