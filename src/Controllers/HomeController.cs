/*
 * Serves the home page. GET loads every stored signal newest first and sets a banner flag from a
 * configured threshold. POST validates a username, stores a signal stamped with UTC time, then
 * redirects back to GET.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using CommunicationRig.Data;
using CommunicationRig.Models;
using System.Configuration;
using System.Data.Entity;

namespace CommunicationRig.Controllers
{
    public class HomeController : Controller
    {
        private CommunicationRigContext db = new CommunicationRigContext();

        public async Task<ActionResult> Index()
        {
            var model = new HomeIndexViewModel
            {
                Signals = await db.Signals.OrderByDescending(x => x.Timestamp).ToListAsync(),
                ShowSuccessBanner = false
            };
            // int.Parse throws if the SuccessThreshold setting is missing or not a number; with a
            // value of 5, five signals show the banner and four do not.
            var successThreshold = int.Parse(ConfigurationManager.AppSettings["SuccessThreshold"]);
            model.ShowSuccessBanner = model.Signals.Count() >= successThreshold;
            return View(model);
        }

        [HttpPost]
        public async Task<ActionResult> Index(HomeIndexViewModel model)
        {
            if (ModelState.IsValid)
            {
                var signal = new Signal
                {
                    Username = model.Username,
                    Timestamp = DateTime.UtcNow
                };
                db.Signals.Add(signal);
                await db.SaveChangesAsync();
            }
            // Redirecting in both cases means a browser refresh repeats the GET, not the insert.
            return RedirectToAction("Index");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) db.Dispose();
            base.Dispose(disposing);
        }
    }
}
