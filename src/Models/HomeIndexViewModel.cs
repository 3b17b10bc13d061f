/*
 * Carries the posted username in, and the signal list plus banner flag out, for the home page.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace CommunicationRig.Models
{
    public class HomeIndexViewModel
    {
        /// <summary>
        /// An empty username fails ModelState, so no signal is stored.
        /// </summary>
        [Required]
        public string Username { get; set; }

        public IEnumerable<Signal> Signals { get; set; } = Enumerable.Empty<Signal>();

        public bool ShowSuccessBanner { get; set; }

        public const int SuccessThreshold = 5;
    }
}
