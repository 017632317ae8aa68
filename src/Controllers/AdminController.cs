/*
 * Serves the admin area: sign-up and sign-in store the admin's username in Session["Admin"], and
 * OnAuthorization redirects every other action to ASignin until that key is set. Account and idea
 * operations go to the injected IAdminRepository, and its boolean or list result chooses the
 * redirect or view. The repository page makes two AJAX calls in order: searchCriteria stores the
 * selected mode in the session-backed choice and returns the options for it, then ideasSearch
 * reads choice to pick which idea query to run.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using MvcApplication1.Models;

namespace MvcApplication1.Controllers
{
    public class AdminController : Controller
    {
        private IAdminRepository repo;
        /// <summary>
        /// Search mode kept in Session between AJAX calls; it reads 0 when unset, which makes
        /// ideasSearch return an empty list.
        /// </summary>
        public int choice { get { return (int?)Session["choice"] ?? 0; } set { Session["choice"] = value; } }
        public AdminController(IAdminRepository obj)
        {
            repo = obj;
        }

        //ONLY A SIGNED-IN ADMIN REACHES THE PAGES PAST SIGN-IN
        protected override void OnAuthorization(AuthorizationContext filterContext)
        {
            string action = filterContext.ActionDescriptor.ActionName;
            // Only the sign-in page, the sign-up and login actions and logout are reachable
            // without an admin session; for example, a request to AHome with no Session["Admin"]
            // is sent to ASignin.
            if (Session["Admin"] == null && action != "ASignin" && action != "Submit" && action != "LoginCheck" && action != "Logout")
                filterContext.Result = RedirectToAction("ASignin");
        }

        public ActionResult ASignin()
        {
            return View();
        }
        [HttpPost]
        public ActionResult Submit(Admin a)
        {
            // A successful save signs the new admin in at once by storing the username; a failure
            // goes back to the sign-in page.
            bool r = repo.save(a);
            if (r)
            {
                Session["Admin"] = a.Username;
                return RedirectToAction("AHome");
            }
            else
                return RedirectToAction("ASignin");
        }

        public ActionResult LoginCheck(Admin a)
        {
            // Same session and redirect handling as Submit, but with the repository's check of
            // existing credentials instead of a save.
            bool r = repo.check(a);
            if (r)
            {
                Session["Admin"] = a.Username;
                return RedirectToAction("AHome");
            }
            else
                return RedirectToAction("ASignin");
        }

        public ActionResult Add()
        {
            return View();
        }
        [HttpPost]
        public ActionResult AddUser(Register a)
        {
            if (Request != null)
            {
                // A failed add goes back to the form; a successful add and the else branch both
                // land on AHome.
                if (!repo.add(a))
                    return RedirectToAction("Add");
            }
            else
            {
                return RedirectToAction("AHome");
            }
            return RedirectToAction("AHome");
        }
        //TO ADMIN HOME
        public ActionResult AHome()
        {
            return View();
        }
        //TO  ADMIN DELETE
        public ActionResult Delete()
        {
            return View();
        }
        //TO  ADMIN REPOSITORY
        public ActionResult Adminrepository()
        {
            return View();
        }

        public ActionResult DeleteAdmin(Admin a)
        {
            // On failure the admin is returned to the Delete page.
            bool r = repo.delete(a);
            if (r)
                return RedirectToAction("AHome");
            else
                return RedirectToAction("Delete");
        }

        public ActionResult ListView()
        {
            List<Register> l = repo.getlist();
            return View(l);
        }

        public ActionResult AdminListView()
        {
            List<Admin> l = repo.getAdminlist();
            return View(l);
        }
        //THIS FUNCTION HANDLES MULTIPLE AJAX CALLS ON ADMIN REPOSITORY PAGE

        public JsonResult ideasSearch(string id) {
            List<Ideas> ideasList = new List<Ideas>();
            List<ideainfo> lIf = new List<ideainfo>();
            // Modes 1 and 3 run the same parameterless query and ignore id; mode 2 passes id to
            // its query.
            if (choice == 1 || choice == 3)
            {
                 lIf= repo.searchIdeas1n3();
                foreach (ideainfo i in lIf)
                {
                    Ideas ai = new Ideas(i.Title, i.Paragraph, i.Uname);
                    ideasList.Add(ai);
                }              

            }
            else if (choice == 2)
            {
                lIf = repo.searchIdeas2(id);
                foreach (ideainfo i in lIf)
                {
                    Ideas ai = new Ideas(i.Title, i.Paragraph, i.Uname);
                    ideasList.Add(ai);
                }
            }

            // Ids are gathered in the same order as the ideas in the JSON result and placed in
            // ViewBag.
            List<int> ids = new List<int>();
            foreach (ideainfo ik in lIf) {
                ids.Add(ik.Id);
            }
            ViewBag.ids = ids;
         

            // AllowGet is needed because MVC refuses JSON responses to GET requests by default.
            return Json(ideasList, JsonRequestBehavior.AllowGet);
        }

        //THIS FUNCTION HANDLES UPDATE , DELETE AND LISTING OF VARIOUS IDEAS ON ADMIN REPOSITORY PAGE

        public JsonResult searchCriteria(int id) {
            // Stored first so the next ideasSearch call uses this mode; an id other than 1, 2 or 3
            // returns an empty list here and also makes ideasSearch return nothing.
            choice = id;
            List<string> l = new List<string>();
            if (id == 1) {
                l.Add("DISPLAY ALL IDEAS");
            }
            if (id == 2) {
                List<Register> li = repo.searchCriteria2();
                foreach (Register i in li) {
                    l.Add(i.Username);
                }
            }
            if (id == 3) {
                foreach (ideainfo i in repo.searchCriteria3()) {
                    l.Add(i.Title);
                }
            }
            return Json(l, JsonRequestBehavior.AllowGet);
        }

        public ActionResult delete2(int id) {
            // After deleting, renders the repository page view directly instead of redirecting.
            repo.deleteIdea(id);
            return View("~/Views/Admin/Adminrepository.cshtml");
        }

        //---------------------------------------------------------SIGNOUT FROM ADMIN HOME PAGE---------------------------------------

        public ActionResult Logout() {
            // Removing the key makes OnAuthorization send later requests back to sign-in.
            Session.Remove("Admin");
            return RedirectToAction("ASignin");
        }


        //------------------------------------EOF---------------------------------------------

    }
}
